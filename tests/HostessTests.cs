
/// <summary>
/// Runs the same checks over each hostess and level guide: clicking opens a welcome dialog and
/// hides the hostess's Interro object, the tutorial pages through four images, and the teleport
/// menu flashes the camera and moves the player to one of two destinations. Text, rectangles and
/// captions are matched against the controls listed in Host.OnScreen, so changing a label, a size
/// or a caption fails these tests.
/// </summary>
public class HostessTests : SceneTest
{
    public HostessTests()
    {
        Scene.MainCamera();
        Scene.Player();
        Scene.Hostesses();
    }

    [Theory]
    [InlineData("CulturalSpaceLevelGuide", "9eme niveau : l'espace culturel")]
    [InlineData("HighDimensionsLevelGuide", "10eme niveau")]
    [InlineData("MeetingRoomsLevelGuide", "11eme niveau")]
    [InlineData("ResidenceLevelGuide", "8eme niveau")]
    [InlineData("GardenHostess", "4eme niveau : les jardins")]
    [InlineData("LeisureHostess", "6eme niveau")]
    [InlineData("MedicalHostess", "7eme niveau")]
    [InlineData("ResidenceHostess", "5eme niveau")]
    [InlineData("HostessGuideCockpit", "12eme niveau")]
    [InlineData("HostessGuideLofts", "Bonjour voyageur!")]
    [InlineData("HostessGuideMeditationDome", "Bonjour voyageur!")]
    [InlineData("HostessGuideShipInstructions", "prenez la place du pilote")]
    [InlineData("HostessDialogCoupole1", "coupole numéro 1")]
    [InlineData("HostessDialogCoupole2", "coupole numéro 2")]
    public void ClickWelcomesAndAuRevoirCloses(string hostess, string welcome)
    {
        Do("click " + hostess);

        // The greeting sound plays once and the shared 300 by 260 box opens.
        Assert.True(Said(hostess + ": sound bonjourVoyageur plays once"));
        Assert.False(Find(hostess + "Interro").active);
        Assert.Contains("Box (10, 10, 300, 260) \"Hotesse d'accueil\"", Host.OnScreen);
        // Only the label's x, y and width are fixed here, plus part of its text, so its height may
        // differ per hostess.
        Assert.Contains(Host.OnScreen, control => control.StartsWith("Label (20, 30, 280,") && control.Contains(welcome));
        Assert.Contains("Button (230, 230, 70, 30) \"Au revoir\"", Host.OnScreen);

        // Au revoir removes every box and shows the Interro object again.
        Do("press Au revoir");

        Assert.DoesNotContain(Host.OnScreen, control => control.StartsWith("Box"));
        Assert.True(Find(hostess + "Interro").active);
    }

    /// <summary>
    /// The ship instructions hostess and the two Coupole hostesses are left out of this theory and
    /// the teleport one, so only the welcome test covers them.
    /// </summary>
    [Theory]
    [InlineData("CulturalSpaceLevelGuide")]
    [InlineData("HighDimensionsLevelGuide")]
    [InlineData("MeetingRoomsLevelGuide")]
    [InlineData("ResidenceLevelGuide")]
    [InlineData("GardenHostess")]
    [InlineData("LeisureHostess")]
    [InlineData("MedicalHostess")]
    [InlineData("ResidenceHostess")]
    [InlineData("HostessGuideCockpit")]
    [InlineData("HostessGuideLofts")]
    [InlineData("HostessGuideMeditationDome")]
    public void TutorialShowsTheFourImagesInOrder(string hostess)
    {
        Do("click " + hostess, "press Comment deplacer mon avatar ?");
        Assert.True(Said(hostess + ": sound cEstTresSimple plays once"));

        // Assert.Single makes each page replace the last rather than stack; Suivant >> steps from
        // image1 to image4.
        foreach (string image in new[] { "image1", "image2", "image3" })
        {
            Assert.Equal($"Box (10, 10, 300, 260) [{image}]", Assert.Single(Host.OnScreen, c => c.StartsWith("Box")));
            Do("press Suivant >>");
        }
        Assert.Equal("Box (10, 10, 300, 260) [image4]", Assert.Single(Host.OnScreen, c => c.StartsWith("Box")));
        // The Interro object stays hidden through the tutorial and returns only after Merci !.
        Assert.False(Find(hostess + "Interro").active);

        Do("press Merci !");

        Assert.DoesNotContain(Host.OnScreen, control => control.StartsWith("Box"));
        Assert.True(Find(hostess + "Interro").active);
    }

    /// <summary>
    /// Five hostesses share the same two captions, but each has its own Dest1 and Dest2 objects,
    /// named after the hostess.
    /// </summary>
    [Theory]
    [InlineData("CulturalSpaceLevelGuide", "L'institut", "Salle de conferences")]
    [InlineData("HighDimensionsLevelGuide", "Salle de méditation", "Etage du dessus")]
    [InlineData("MeetingRoomsLevelGuide", "Salle de meeting 1", "Salle de meeting 2")]
    [InlineData("ResidenceLevelGuide", "Le night club", "Le bar de la piscine")]
    [InlineData("GardenHostess", "Le night club", "Le bar de la piscine")]
    [InlineData("LeisureHostess", "Le night club", "Le bar de la piscine")]
    [InlineData("MedicalHostess", "Le night club", "Le bar de la piscine")]
    [InlineData("ResidenceHostess", "Le night club", "Le bar de la piscine")]
    [InlineData("HostessGuideCockpit", "Au poste de pilotage", "A l'étage du dessous")]
    [InlineData("HostessGuideLofts", "Devant les lofts à louer", "Devant la grotte aux fées")]
    [InlineData("HostessGuideMeditationDome", "Dans la coupole de méditation", "Stars Temple")]
    public void TeleportFlashesThenMovesThePlayerToEachDestination(string hostess, string first, string second)
    {
        // The flash is logged at once, yet the player is still at the origin 0.9 s later and at
        // Dest1 by 1.1 s, so the move lands between those times.
        Do("click " + hostess, "press Je voudrais me teleporter", "press " + first);

        Assert.True(Said("MainCamera: animation Flash"));
        Do("wait 0.9");
        Assert.Equal("(0, 0, 0)", At("Player"));
        Do("wait 0.2");
        Assert.Equal(At(hostess + "Dest1"), At("Player"));
        // The Interro object returns after the teleport with no Au revoir pressed; a second
        // destination needs the dialog opened again.
        Assert.True(Find(hostess + "Interro").active);

        Do("click " + hostess, "press Je voudrais me teleporter", "press " + second, "wait 1.1");
        Assert.Equal(At(hostess + "Dest2"), At("Player"));
    }
}
