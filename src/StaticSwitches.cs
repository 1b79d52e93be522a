/// <summary>
/// Switches shared between the avatar, the seat and the Home stone.
/// </summary>
public class StaticSwitches {
    public static bool LinkedToRobot = false;
    public static bool walking = false;
    public static bool swimming = false;
    // rien dans ce code n'allume le bouton Home, il est donc visible des le depart
    public static bool display = true;
    public static bool switchGUI = false;
    public static bool alert = false;
    public static string levelCode = "";
}
