/*
 * Tests scene parts that run by themselves or on triggers: doors, music zones, a hover cube,
 * slides, an animated texture, rotators and clouds, a billboard, waves, a hiding group, a ship's
 * clip on F2, three butterflies and data scripts. Each test adds only the scene parts it needs
 * onto the reset host. Timed checks bracket the moment a change lands with two waits, such as 3.4
 * then 0.2 s, so they fail if that timing shifts.
 */
using System;

public class WorldTests : SceneTest
{
    [Theory]
    [InlineData("Ouverture_Porte")]
    [InlineData("Ouverture_Porte01")]
    [InlineData("Ouverture_Porte02")]
    [InlineData("Ouverture_Porte03")]
    [InlineData("Ouverture_Porte04")]
    [InlineData("Ouverture_Porte05")]
    [InlineData("Ouverture_Porte06")]
    [InlineData("Ouverture_Porte07")]
    [InlineData("Ouverture_Porte08")]
    [InlineData("Ouverture_Porte09")]
    [InlineData("Ouverture_Porte10")]
    [InlineData("Ouverture_Porte11")]
    [InlineData("Ouverture_Porte12")]
    public void DoorOpensOnEnterAndClosesOnExit(string trigger)
    {
        Scene.Player();
        Scene.Doors();
        // Clips carry the trigger's suffix: Ouverture_Porte gives ouverture and fermeture,
        // Ouverture_Porte05 gives ouverture05 and fermeture05; the door is the trigger name plus
        // Door.
        string number = trigger.Substring("Ouverture_Porte".Length), door = trigger + "Door";

        Do($"enter {trigger} Player");
        Assert.True(Playing(door, "ouverture" + number));
        Assert.True(Said(door + ": sound porte plays"));

        // Cleared so the second sound check comes from the exit.
        Host.Log.Clear();
        Do($"exit {trigger} Player");
        Assert.True(Playing(door, "fermeture" + number));
        Assert.True(Said(door + ": sound porte plays"));
    }

    [Theory]
    [InlineData("MusicZone", "3.4", "3.4")]
    [InlineData("MainMusicZone", "1.85", "4.9")]
    public void MusicZoneFadesInAndOut(string zone, string beforeFadeIn, string beforeFadeOut)
    {
        Scene.Player();
        Scene.MusicZones();
        Do("wait");
        AudioSource audio = Find(zone).audio;
        Assert.True(audio.isPlaying);
        Assert.Equal("Music", audio.clip.name);

        // Set to 0.5 to show FadeIn leaves volume alone until its end: still 0.5 after
        // beforeFadeIn, 1 within 0.2 s more.
        audio.volume = 0.5f;
        Do($"enter {zone} Player");
        Assert.True(Playing(zone, "FadeIn"));
        Do("wait " + beforeFadeIn);
        Assert.Equal(0.5f, audio.volume);
        Do("wait 0.2");
        Assert.Equal(1, audio.volume);

        Do($"exit {zone} Player");
        Assert.True(Playing(zone, "FadeOut"));
        // Fading out keeps playing until beforeFadeOut, then within 0.2 s volume is 0 and playback
        // stops.
        Do("wait " + beforeFadeOut);
        Assert.True(audio.isPlaying);
        Do("wait 0.2");
        Assert.Equal(0, audio.volume);
        Assert.False(audio.isPlaying);

        // After the exit, 1 + beforeFadeOut + 0.2 s pass, past when its fade-out would stop the
        // music, yet it plays at full volume, so entering again overrides the earlier exit.
        Do($"enter {zone} Player", $"exit {zone} Player", "wait 1", $"enter {zone} Player", "wait " + beforeFadeOut, "wait 0.2");
        Assert.True(audio.isPlaying);
        Assert.Equal(1, audio.volume);
    }

    [Fact]
    public void HoverTintsAndShowsTheHintUntilThePointerLeaves()
    {
        Scene.HoverCube();
        Do("wait");
        Renderer cube = Find("HoverCube").renderer;

        // Hovering tints the cube white, makes the Interro object play Saute, plays clickme once
        // and shows HoverCubeMouse; unhovering returns to mid grey.
        Do("hover HoverCube");
        Assert.Equal(Color.white, cube.material.color);
        Assert.True(Playing("HoverCubeInterro", "Saute"));
        Assert.True(Said("HoverCube: sound clickme plays once"));
        Assert.True(Find("HoverCubeMouse").active);

        Do("unhover HoverCube", "wait 0.1");
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), cube.material.color);
        Assert.False(Find("HoverCubeMouse").active);
        Assert.False(Playing("HoverCubeInterro", "Saute"));
    }

    [Fact]
    public void ClickingASlideShowsTheNext()
    {
        Scene.Slides();

        Do("click Slide1");

        Assert.True(Find("Slide2").active);
        Assert.False(Find("Slide1").active);
        Assert.False(Find("Slide3").active);
    }

    [Fact]
    public void AnimatedTextureStepsTenTilesASecondAndWraps()
    {
        Scene.Player();
        Scene.Decor();

        // Tiles are 1/24 wide (0.0417) and step ten a second: 0.12 s gives tile 1, offset 1/24;
        // after 3.52 s, tile 35 wraps to 35 - 24 = 11, offset 11/24 = 0.4583.
        Do("wait 0.12");
        Assert.Contains("_MainTex offset (0.0417, 0), _MainTex scale (0.0417, 1)", Shown("AnimatedTexture"));
        Do("wait 3.4");
        Assert.Contains("_MainTex offset (0.4583, 0), _MainTex scale (0.0417, 1)", Shown("AnimatedTexture"));
    }

    [Fact]
    public void RotatorsTurnEachFrameCloudsOnlyWhileSeenAndBillboardFacesThePlayer()
    {
        Scene.Player();
        Scene.Decor();

        // After 1 s the angles equal the per-second rates: 250 for the rotator, 1, 1.5 and 2 for
        // the clouds.
        Do("wait 1");
        Assert.Equal(250, Find("Rotator").transform.eulerAngles.y, 3);
        Assert.Equal(1, Find("Clouds2").transform.eulerAngles.y, 3);
        Assert.Equal(1.5, Find("Clouds3").transform.eulerAngles.y, 3);
        Assert.Equal(2, Find("Clouds4").transform.eulerAngles.y, 3);

        // Clouds2 stops while invisible as Clouds3 reaches 3; once visible, one bare wait adds
        // 0.02, a 0.02 s step at 1 degree a second.
        Do("invisible Clouds2", "wait 1");
        Assert.Equal(1, Find("Clouds2").transform.eulerAngles.y, 3);
        Assert.Equal(3, Find("Clouds3").transform.eulerAngles.y, 3);
        Do("visible Clouds2", "wait");
        Assert.Equal(1.02, Find("Clouds2").transform.eulerAngles.y, 3);

        // Yaw 0 means the player lies straight along +z and 270 straight along -x, which both fit
        // a billboard at x 14, z 10 facing the player.
        Find("Player").transform.position = new Vector3(14, 0, 20);
        Do("wait");
        Assert.Equal(0, Find("Billboard").transform.eulerAngles.y, 3);
        Find("Player").transform.position = new Vector3(4, 0, 10);
        Do("wait");
        Assert.Equal(270, Find("Billboard").transform.eulerAngles.y, 3);
    }

    [Fact]
    public void WavesDriftXUpAndYDown()
    {
        Scene.Player();
        Scene.Decor();

        Do("wait 1");

        // x drifts up and y down, within 0.2 after 1 s, while z and w keep 0.5 and 2.
        Vector4 wave = Find("Water").renderer.material.GetVector("_WaveAndDistance");
        Assert.InRange(wave.x, 0.000001f, 0.2f);
        Assert.InRange(wave.y, -0.2f, -0.000001f);
        Assert.Equal(0.5f, wave.z);
        Assert.Equal(2, wave.w);
    }

    [Fact]
    public void GroupHidesAndShowsEveryDescendantButItself()
    {
        Scene.Player();
        Scene.Decor();
        string[] parts = { "PerfPart1", "PerfPart2", "PerfPart3" };

        // Only descendants' renderers are disabled, not the group's own, and they stay active.
        Do("send PerfGroup doInvisable");
        Assert.All(parts, part => Assert.False(Find(part).renderer.enabled));
        Assert.True(Find("PerfGroup").renderer.enabled);
        Assert.True(Find("PerfPart3").active);

        Do("send PerfGroup doVisable");
        Assert.All(parts, part => Assert.True(Find(part).renderer.enabled));
    }

    [Fact]
    public void FunctionKeysCrossFadeTheShipsSpeed()
    {
        Scene.Player();
        Scene.Decor();

        Do("hold f2", "wait");

        Assert.True(Playing("Ship", "Vitesse2"));
    }

    [Fact]
    public void DetectedButterflyKeepsFlyingThenLandsOnceVoleEnds()
    {
        Scene.Player();
        Scene.Butterflies();
        Do("wait");

        // Entering sets the butterfly flying; it still flies at 2.94 s and has landed by 3.04 s,
        // once Vole has ended.
        Do("enter Butterfly Player", "wait 1.5");
        Assert.True(Playing("Butterfly", "Vole"));
        Do("wait 1.44");
        Assert.True(Playing("Butterfly", "Vole"));
        Do("wait 0.1");
        Assert.True(Playing("Butterfly", "SeRepose"));

        // Entering again while it rests does not lift it; a stay 0.6 s later does.
        Do("enter Butterfly Player");
        Assert.True(Playing("Butterfly", "SeRepose"));
        Do("wait 0.6", "stay Butterfly Player");
        Assert.True(Playing("Butterfly", "Vole"));
    }

    [Fact]
    public void DelayedButterflyRestsThenFliesAtItsSpeed()
    {
        Scene.Butterflies();

        // Butterfly2 rests just after 1 s, then flies 1 s later with Vole at speed 2.
        Do("wait 1");
        Assert.False(Playing("Butterfly2", "SeRepose"));
        Do("wait");
        Assert.True(Playing("Butterfly2", "SeRepose"));
        Do("wait 1");
        Assert.True(Playing("Butterfly2", "Vole"));
        Assert.Equal(2, Find("Butterfly2").animation["Vole"].speed);
    }

    [Fact]
    public void CyclingButterflyRestsFliesAndRestsAgain()
    {
        Scene.Butterflies();

        // Butterfly3 rests after one step, flies 1 s later and rests again 1.1 s after that.
        Do("wait");
        Assert.True(Playing("Butterfly3", "SeRepose"));
        Do("wait 1");
        Assert.True(Playing("Butterfly3", "Vole"));
        Do("wait 1.1");
        Assert.True(Playing("Butterfly3", "SeRepose"));
    }

    [Fact]
    public void DataScriptsAttachAndKeepTheirSavedOrder()
    {
        Scene.Player();
        Scene.Decor();
        Do("wait");

        Assert.Contains("Damping: DampingFactor = 1", Shown("Damping"));
        Assert.Contains("LisezMoi: enabled = true", Shown("LisezMoi"));
        // Unity saves an enum field as its number, so these names must keep their order for saved
        // scenes to load the same states.
        Assert.Equal(new[] { "Idle", "Walking", "Trotting", "Running", "Jumping" }, Enum.GetNames<CharacterState>());
        Assert.Equal(new[] { "Idle", "Walking", "Running" }, Enum.GetNames<HeronStatus>());
    }
}
