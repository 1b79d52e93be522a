// Stand-in for the game server's animation link: it keeps what SimpleMove06_Anims would send to the
// server, and sends nothing.
using UnityEngine;

public class ServerLink : MonoBehaviour
{
    public bool sendingAnim;
    public string lastAnimation;

    void StartSendingAnim()
    {
        sendingAnim = true;
    }

    void PlayAnimation(string animationName)
    {
        lastAnimation = animationName;
    }
}
