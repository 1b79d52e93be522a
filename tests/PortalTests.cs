
/// <summary>
/// Checks the teleport pad, URL sign and URL portal: each acts when the player enters its trigger,
/// or, with EnterWithMouse set on its component, only when clicked. The constructor lets the scene
/// run once after building it; flashes and opened URLs are read from Host.Log through Said.
/// </summary>
public class PortalTests : SceneTest
{
    public PortalTests()
    {
        Scene.MainCamera();
        Scene.Player();
        Scene.Portals();
        Do("wait");
    }

    [Fact]
    public void PadFlashesThenMovesThePlayerAndOnlyFlashesForPassengers()
    {
        // The player is still at the origin 0.9 s after the flash and at TeleportDest by 1.1 s.
        Do("enter TeleportPad Player");
        Assert.True(Said("MainCamera: animation Flash"));
        Do("wait 0.9");
        Assert.Equal("(0, 0, 0)", At("Player"));
        Do("wait 0.2");
        Assert.Equal(At("TeleportDest"), At("Player"));

        // Cleared so the next flash comes from the passenger, who is flashed for but not moved.
        Host.Log.Clear();
        string passenger = At("Passenger");
        Do("enter TeleportPad Passenger", "wait 1.1");
        Assert.True(Said("MainCamera: animation Flash"));
        Assert.Equal(passenger, At("Passenger"));
    }

    [Fact]
    public void PadInMouseModeTeleportsOnClickOnly()
    {
        // Entering in mouse mode does nothing for 1.1 s; the click teleports.
        Do("set TeleportPad.OnMouseTeleport.EnterWithMouse true", "enter TeleportPad Player", "wait 1.1");
        Assert.False(Said("MainCamera: animation Flash"));

        Do("click TeleportPad", "wait 1.1");
        Assert.True(Said("MainCamera: animation Flash"));
        Assert.Equal(At("TeleportDest"), At("Player"));
    }

    [Fact]
    public void SignOpensItsUrlWhenThePlayerEnters()
    {
        // A passenger entering, even followed by a click, opens nothing.
        Do("enter UrlSign Passenger", "click UrlSign");
        Assert.False(Said("open URL http://localhost/station/plan.html"));

        Do("enter UrlSign Player");
        Assert.True(Said("open URL http://localhost/station/plan.html"));
    }

    [Fact]
    public void SignInMouseModeOpensOnClickOnly()
    {
        Do("set UrlSign.OnMouseURL.EnterWithMouse true", "enter UrlSign Player");
        Assert.False(Said("open URL http://localhost/station/plan.html"));

        Do("click UrlSign");
        Assert.True(Said("open URL http://localhost/station/plan.html"));
    }

    [Fact]
    public void PortalFlashesMovesThePlayerThenOpensItsUrl()
    {
        Do("enter UrlPortal Player");
        Assert.True(Said("MainCamera: animation Flash"));
        // The URL is not opened with the flash but together with the move, between 0.9 and 1.1 s.
        Do("wait 0.9");
        Assert.False(Said("open URL http://localhost/station/galerie?salle=l'atelier"));

        Do("wait 0.2");
        Assert.Equal(At("UrlPortalDest"), At("Player"));
        Assert.True(Said("open URL http://localhost/station/galerie?salle=l'atelier"));
    }

    [Fact]
    public void PortalInTheWebPlayerOpensAWindowWithTheQuoteEscaped()
    {
        // In the web player a window.open script runs instead, with the apostrophe escaped by a
        // backslash so the single-quoted string is not cut short; the verbatim string keeps that
        // backslash.
        Do("set Application.isWebPlayer true", "enter UrlPortal Player", "wait 1.1");

        Assert.True(Said(@"ExternalEval window.open('http://localhost/station/galerie?salle=l\'atelier')"));
        Assert.False(Said("open URL http://localhost/station/galerie?salle=l'atelier"));
    }

    [Fact]
    public void PortalInMouseModeOpensOnClickOnly()
    {
        // The click both moves the player and opens the URL.
        Do("set UrlPortal.OpenURL_ByMouseOrTrigger.EnterWithMouse true", "enter UrlPortal Player", "wait 1.1");
        Assert.False(Said("MainCamera: animation Flash"));

        Do("click UrlPortal", "wait 1.1");
        Assert.Equal(At("UrlPortalDest"), At("Player"));
        Assert.True(Said("open URL http://localhost/station/galerie?salle=l'atelier"));
    }
}
