
/// <summary>
/// Drives the avatar scene through console commands and checks the movement component taken from
/// Player in the constructor: walking, turning, rising and the gravity switch, lotus, mouse
/// driving, the robot link, dancing, the vehicle seat, the following camera and Home. xUnit builds
/// a new instance per test, so each starts from the reset host of SceneTest. Distances read after
/// fixed waits encode speeds: 50 units in 0.5 s is 100 units a second, the move.speed restored
/// after leaving the seat.
/// </summary>
public class AvatarTests : SceneTest
{
    readonly MAv_UniversalMove_01 move;

    public AvatarTests()
    {
        Scene.MainCamera();
        Scene.Player();
        move = Find("Player").GetComponent<MAv_UniversalMove_01>();
    }

    [Fact]
    public void ArrowsWalkForwardAndTurn()
    {
        // The bare wait lets the scene run once before input; 0.5 s at 100 units a second gives z
        // 50.
        Do("wait", "axis Vertical 1", "wait 0.5");
        Assert.Equal(50, Find("Player").transform.position.z, 3);
        Assert.True(Playing("Avatar", "walk"));

        // Vertical is zeroed so only turning happens: 50 degrees in 0.1 s is 500 degrees a second.
        Do("axis Vertical 0", "axis Horizontal 1", "wait 0.1");
        Assert.Equal(50, Find("Player").transform.eulerAngles.y, 3);
    }

    [Fact]
    public void SpaceRisesThenSwitchesGravityOffAndXLowersWithoutSitting()
    {
        // After 0.4 s the avatar has risen but gravity is still 10, so the switch has not fired
        // yet.
        Do("wait", "hold space", "wait 0.4");
        Assert.True(Find("Player").transform.position.y > 0);
        Assert.Equal(10, move.gravity);

        // At 0.6 s of holding, gravity and gravityField are off and the flyidle clip plays.
        Do("wait 0.2");
        Assert.Equal(0, move.gravity);
        Assert.False(move.gravityField);
        Assert.True(Playing("Avatar", "flyidle"));

        float height = Find("Player").transform.position.y;
        // With gravity off, the height holds for 0.5 s after release; holding x then lowers it,
        // but in the air it does not sit in lotus.
        Do("release space", "wait 0.5");
        Assert.Equal(height, Find("Player").transform.position.y, 3);
        Do("hold x", "wait 0.1");
        Assert.True(Find("Player").transform.position.y < height);
        Assert.False(Playing("Avatar", "lotus"));
    }

    [Fact]
    public void ShortHopsDoNotAddUpToSwitchGravityOff()
    {
        // Two 0.3 s holds add up to the 0.6 s that switched gravity off above, yet gravity stays
        // on, so hold time does not carry over a release and 1 s pause.
        Do("wait", "hold joystick button 0", "wait 0.3", "release joystick button 0", "wait 1");
        Do("hold joystick button 0", "wait 0.3");

        Assert.Equal(10, move.gravity);
        Assert.True(move.gravityField);
    }

    [Fact]
    public void XSitsInLotusOnTheGroundAndWalkingStandsUp()
    {
        // On the ground x starts lotus, which keeps playing 0.5 s after release.
        Do("wait 0.1", "hold x", "wait");
        Assert.True(Playing("Avatar", "lotus"));
        Do("release x", "wait 0.5");
        Assert.True(Playing("Avatar", "lotus"));

        // Walking out of lotus logs an idle clip and ends on walk.
        Do("axis Vertical 1", "wait");
        Assert.True(Said("Avatar: animation idle"));
        Assert.True(Playing("Avatar", "walk"));
    }

    [Fact]
    public void BothMouseButtonsDriveForward()
    {
        // The right button alone leaves the avatar at the origin; with both held, 0.5 s covers the
        // same 50 units and sets makingWayByMouse.
        Do("wait", "hold mouse1", "wait 0.2");
        Assert.Equal("(0, 0, 0)", At("Player"));

        Do("hold mouse0", "wait 0.5");
        Assert.Equal(50, Find("Player").transform.position.z, 3);
        Assert.True(move.makingWayByMouse);
    }

    [Fact]
    public void LinkedToRobotDrivesTheRobotInstead()
    {
        Scene.Robot();
        // InitComponents is sent after the switch is set, so the player's setup runs with
        // LinkedToRobot true.
        Do("wait", "set StaticSwitches.LinkedToRobot true", "send Player InitComponents");

        Do("axis Vertical 1", "wait 0.5");

        // The robot moves instead of the player, 30 units in 0.5 s, so 60 a second; its walk clip
        // is also what the ServerLink stub records.
        Assert.Equal(30, Find("Robot").transform.position.z, 3);
        Assert.Equal("(0, 0, 0)", At("Player"));
        Assert.True(Playing("RobotBody", "walk"));
        Assert.Equal("walk", Find("RobotBody").GetComponent<ServerLink>().lastAnimation);

        // The robot is deactivated after a jump; the only check is that no log line then contains
        // error.
        Do("axis Vertical 0", "hold space", "wait 0.2", "release space");
        Find("Robot").SetActive(false);
        Do("wait 1");
        Assert.DoesNotContain(Host.Log, line => line.Contains("error"));
    }

    [Fact]
    public void DanceIsPlayedAndSentToTheServer()
    {
        Do("send Avatar Dance2");

        Assert.True(Playing("Avatar", "dance2"));
        ServerLink link = Find("Avatar").GetComponent<ServerLink>();
        Assert.True(link.sendingAnim);
        Assert.Equal("dance2", link.lastAnimation);
    }

    [Fact]
    public void SeatTakesTheVehicleAlongUntilOffSeat()
    {
        Scene.Vehicle();
        Do("wait");
        CharacterController controller = Find("Player").GetComponent<CharacterController>();
        WowCamera_232 camera = Find("MainCamera").GetComponent<WowCamera_232>();

        // Sitting makes the vehicle a child of the player, not the reverse, and sets speed 20,
        // gravity 0, camera range 50 and a controller center lowered from y 1 to 0.5.
        Do("click Seat");
        Assert.Equal(At("Seat"), At("Player"));
        Assert.True(Playing("Avatar", "lotus"));
        Assert.Same(Find("Player").transform, Find("Vehicle").transform.parent);
        Assert.Equal((20f, 0f, 50f), (move.speed, move.gravity, camera.maxDistance));
        Assert.Equal(new Vector3(0, 0.5f, 0), controller.center);

        // After 1 s forward the vehicle is at z 40 and the player at 41, so they move together 1
        // unit apart.
        Do("axis Vertical 1", "wait 1");
        Assert.Equal(40, Find("Vehicle").transform.position.z, 3);
        Assert.Equal(41, Find("Player").transform.position.z, 3);

        // Cleared so the flyidle check sees only what Off Seat logs; the vehicle must then stay
        // where it was left.
        Host.Log.Clear();
        Do("press Off Seat");
        Assert.Null(Find("Vehicle").transform.parent);
        Assert.Equal((100f, 10f, 20f), (move.speed, move.gravity, camera.maxDistance));
        Assert.Equal(new Vector3(0, 1, 0), controller.center);
        Assert.True(Said("Avatar: animation flyidle"));
        string left = At("Vehicle");
        Do("wait 0.5");
        Assert.Equal(left, At("Vehicle"));
    }

    [Fact]
    public void CameraFollowsAndZoomsOutOnlyToMaxDistance()
    {
        Do("wait");
        Assert.Equal("(0, 0, -5)", At("MainCamera"));

        // The camera starts 5 units behind the player at the origin; scrolling out stops at 20,
        // the default maxDistance.
        Do("axis Mouse ScrollWheel -5", "wait");
        Assert.Equal("(0, 0, -20)", At("MainCamera"));

        // Lowering maxDistance to 10 does not pull the camera in; only the next scroll is clamped
        // to 10.
        Do("axis Mouse ScrollWheel 0", "set MainCamera.WowCamera_232.maxDistance 10", "wait");
        Assert.Equal("(0, 0, -20)", At("MainCamera"));
        Do("axis Mouse ScrollWheel -5", "wait");
        Assert.Equal("(0, 0, -10)", At("MainCamera"));

        // The camera follows to stay 10 behind on z: 7 - 10 = -3.
        Find("Player").transform.position = new Vector3(3, 0, 7);
        Do("wait");
        Assert.Equal("(3, 0, -3)", At("MainCamera"));
    }

    [Theory]
    [InlineData("", "HomePoint")]
    [InlineData("111111", "GMHomePoint")]
    public void HomeFlashesThenBringsThePlayerHome(string levelCode, string home)
    {
        // A 0.2 s walk takes the player off the origin so arriving home shows; the level code
        // picks the home object.
        Do("wait", "axis Vertical 1", "wait 0.2", "axis Vertical 0", "set StaticSwitches.levelCode " + levelCode);

        Do("press Home");
        Assert.True(Said("MainCamera: animation Flash"));
        Do("wait 1.1");

        Assert.Equal(At(home), At("Player"));
    }

    [Fact]
    public void HomeIsRefusedWhileSeatedUntilOffSeat()
    {
        Scene.Vehicle();
        Do("wait", "click Seat");

        // While seated, Home leaves the player on the seat and shows a text field asking for Off
        // Seat, which removes it.
        Do("press Home", "wait 1.1");
        Assert.Equal(At("Seat"), At("Player"));
        Assert.Contains(Host.OnScreen, c => c.StartsWith("TextField") && c.Contains("please click first the \"offSeat\" button"));

        Do("press Off Seat");
        Assert.DoesNotContain(Host.OnScreen, c => c.StartsWith("TextField"));
        Do("press Home", "wait 1.1");
        Assert.Equal(At("HomePoint"), At("Player"));
    }
}
