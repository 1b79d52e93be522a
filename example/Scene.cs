// The example: a scene that holds every script, its fields wired, played by the Host
// from typed commands. Art is a blank placeholder: clips and textures are named objects.
using System;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Clip names handed to every avatar body through Avatar, so the player's avatar and the
    /// robot's body carry the same twenty clips.
    /// </summary>
    static readonly string[] avatarClips =
    {
        "cercle", "connect", "dance1", "dance2", "dance3", "doubleflip", "fly", "flyidle", "idle", "jump",
        "lotus", "run", "sit", "sleep", "swim", "swimidle", "transat", "turn", "walk", "wave"
    };

    public static void Main()
    {
        // Build runs to completion before Host.Run starts reading commands from standard input, so
        // every object and script exists before the first command is played.
        Build();
        Host.Run(Console.In);
    }

    public static void Build()
    {
        // Order matters: Player must run before Hostesses and Decor, because both look up the
        // "Player" tag with GameObject.FindWithTag and would find nothing if the player were not
        // yet made.
        MainCamera();
        Player();
        Hostesses();
        Doors();
        MusicZones();
        HoverCube();
        Slides();
        Decor();
        Butterflies();
        Vehicle();
        Portals();
        Robot();
    }

    public static void MainCamera()
    {
        // The "MainCamera" tag is the one Unity's Camera.main looks up; the camera gets a single
        // "Flash" clip beside its script.
        GameObject camera = Make("MainCamera", 0, 2, -5, "MainCamera");
        camera.AddComponent<Camera>();
        Clips(camera, "Flash");
        camera.AddComponent<WowCamera_232>();
    }

    public static void Player()
    {
        GameObject player = Make("Player", 0, 0, 0, "Player");
        // The controller's center is raised to y = 1 so its capsule sits above the player's feet
        // at the origin.
        player.AddComponent<CharacterController>().center = new Vector3(0, 1, 0);
        player.AddComponent<MAv_UniversalMove_01>().gravity = 10;
        PierreDeFoyer home = player.AddComponent<PierreDeFoyer>();
        // The two home points are plain marker objects, one at (0, 0, -40) and one 40 units to its
        // side at (40, 0, -40).
        home.homePoint = Make("HomePoint", 0, 0, -40);
        home.GM_HomePoint = Make("GMHomePoint", 40, 0, -40);
        // The avatar is parented to the player and tagged "localAvatar", which sets it apart from
        // the robot body that gets the same setup.
        Avatar(Make("Avatar", 0, 0, 0, "localAvatar", player));
    }

    static void Avatar(GameObject body)
    {
        // Shared by Player and Robot: each body gets one Animation holding all avatar clips, then
        // the animation script and the ServerLink.
        Clips(body, avatarClips);
        body.AddComponent<SimpleMove06_Anims>();
        body.AddComponent<ServerLink>();
    }

    public static void Hostesses()
    {
        Hostess<CulturalSpaceLevelGuide>(0);
        Hostess<HighDimensionsLevelGuide>(1);
        Hostess<MeetingRoomsLevelGuide>(2);
        Hostess<ResidenceLevelGuide>(3);
        Hostess<GardenHostess>(4);
        Hostess<LeisureHostess>(5);
        Hostess<MedicalHostess>(6);
        Hostess<ResidenceHostess>(7);
        Hostess<HostessGuideCockpit>(8);
        Hostess<HostessGuideLofts>(9);
        Hostess<HostessGuideMeditationDome>(10);
        Hostess<HostessGuideShipInstructions>(11);
        Hostess<HostessDialogCoupole1>(12);
        Hostess<HostessDialogCoupole2>(13);
    }

    /// <summary>
    /// Each hostess sits at x = 10 * place on the line z = 30, so place 4 lands at (40, 0, 30),
    /// with its two destinations at z = 100 and z = 150 and its question marker 2 units above it.
    /// </summary>
    static void Hostess<T>(int place) where T : MonoBehaviour
    {
        string name = typeof(T).Name;
        GameObject hostess = Make(name, 10 * place, 0, 30);
        hostess.AddComponent<BoxCollider>();
        hostess.AddComponent<AudioSource>();
        // The script is held as dynamic because T is only known to be a MonoBehaviour; each field
        // below is bound by name at run time, so every hostess type must declare all of them or
        // the assignment throws.
        dynamic script = hostess.AddComponent<T>();
        script.clickme = new AudioClip { name = "clickme" };
        script.bonjourVoyageur = new AudioClip { name = "bonjourVoyageur" };
        script.cEstTresSimple = new AudioClip { name = "cEstTresSimple" };
        script.image1 = new Texture2D { name = "image1" };
        script.image2 = new Texture2D { name = "image2" };
        script.image3 = new Texture2D { name = "image3" };
        script.image4 = new Texture2D { name = "image4" };
        // Relies on the player made earlier in Build; the same player transform is shared by all
        // fourteen hostesses.
        script.joueur = GameObject.FindWithTag("Player").transform;
        script.destination1 = Make(name + "Dest1", 10 * place, 0, 100).transform;
        script.destination2 = Make(name + "Dest2", 10 * place, 0, 150).transform;
        script.interro = Make(name + "Interro", 10 * place, 2, 30);
    }

    public static void Doors()
    {
        Door<Ouverture_Porte>(0);
        Door<Ouverture_Porte01>(1);
        Door<Ouverture_Porte02>(2);
        Door<Ouverture_Porte03>(3);
        Door<Ouverture_Porte04>(4);
        Door<Ouverture_Porte05>(5);
        Door<Ouverture_Porte06>(6);
        Door<Ouverture_Porte07>(7);
        Door<Ouverture_Porte08>(8);
        Door<Ouverture_Porte09>(9);
        Door<Ouverture_Porte10>(10);
        Door<Ouverture_Porte11>(11);
        Door<Ouverture_Porte12>(12);
    }

    static void Door<T>(int place) where T : MonoBehaviour
    {
        // The door number is the type name's suffix after "Ouverture_Porte", so Ouverture_Porte07
        // gives "07" and its clips become "ouverture07" and "fermeture07".
        string name = typeof(T).Name, number = name.Substring("Ouverture_Porte".Length);
        // Triggers line up on x = -20 every 10 units of z, with the door 2 units beyond at x =
        // -22; place 3 puts both at z = 30.
        GameObject trigger = Make(name, -20, 0, 10 * place);
        trigger.AddComponent<BoxCollider>();
        GameObject door = Make(name + "Door", -22, 0, 10 * place);
        Clips(door, "ouverture" + number, "fermeture" + number);
        // The door owns both the animation and the "porte" sound, while the trigger only gets a
        // reference to the door through its dynamic porte field.
        door.AddComponent<AudioSource>().clip = new AudioClip { name = "porte" };
        ((dynamic)trigger.AddComponent<T>()).porte = door;
    }

    public static void MusicZones()
    {
        MusicZone<TriggerAudio>("MusicZone", 0);
        MusicZone<TriggerMainAudio>("MainMusicZone", 20);
    }

    static void MusicZone<T>(string name, float x) where T : MonoBehaviour
    {
        // Both zones lie on z = -20, the plain one at x = 0 and the main one at x = 20, each with
        // "FadeIn" and "FadeOut" clips and its own Music clip set by name through dynamic.
        GameObject zone = Make(name, x, 0, -20);
        zone.AddComponent<BoxCollider>();
        zone.AddComponent<AudioSource>();
        Clips(zone, "FadeIn", "FadeOut");
        ((dynamic)zone.AddComponent<T>()).Music = new AudioClip { name = "Music" };
    }

    public static void HoverCube()
    {
        GameObject cube = Make("HoverCube", 5, 1, 5);
        cube.AddComponent<BoxCollider>();
        cube.AddComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 1);
        cube.AddComponent<AudioSource>();
        HoverHighlight highlight = cube.AddComponent<HoverHighlight>();
        highlight.interro = Make("HoverCubeInterro", 5, 3, 5);
        Clips(highlight.interro, "Saute");
        highlight.mouse = Make("HoverCubeMouse", 5, 2, 5);
        // The mouse marker starts hidden, while the question marker above the cube stays visible
        // with its "Saute" clip.
        highlight.mouse.active = false;
        highlight.clickme = new AudioClip { name = "clickme" };
    }

    public static void Slides()
    {
        SlideAdvancer[] slides = new SlideAdvancer[3];
        for (int i = 0; i < 3; i++)
        {
            // Slides stand one unit apart in z from z = 40, and only the first starts active.
            GameObject slide = Make("Slide" + (i + 1), 0, 2, 40 + i);
            slide.AddComponent<BoxCollider>();
            slides[i] = slide.AddComponent<SlideAdvancer>();
            slide.active = i == 0;
        }
        // Linking waits for a second loop because every slide must exist first; (i + 1) % 3 closes
        // the chain into a ring, so Slide1 points to Slide2, Slide2 to Slide3 and Slide3 back to
        // Slide1.
        for (int i = 0; i < 3; i++)
            slides[i].diapoNext = slides[(i + 1) % 3].gameObject;
    }

    public static void Decor()
    {
        // AddComponent<Renderer>().gameObject returns the same object, so each of these lines adds
        // a renderer and then its script to one new object.
        Make("AnimatedTexture", 10, 0, 10).AddComponent<Renderer>().gameObject.AddComponent<AnimatedTextureUV1>();
        Make("Rotator", 12, 0, 10).AddComponent<Renderer>().gameObject.AddComponent<Rotator>();
        Make("Clouds2", 0, 50, 0).AddComponent<Renderer>().gameObject.AddComponent<CloudsRotator2>();
        Make("Clouds3", 0, 60, 0).AddComponent<Renderer>().gameObject.AddComponent<CloudsRotator3>();
        Make("Clouds4", 0, 70, 0).AddComponent<Renderer>().gameObject.AddComponent<CloudsRotator4>();
        Make("Billboard", 14, 0, 10).AddComponent<Billboard>().cible = GameObject.FindWithTag("Player").transform;
        GameObject water = Make("Water", 0, 0, 60);
        water.AddComponent<Renderer>().material.SetVector("_WaveAndDistance", new Vector4(0, 0, 0.5f, 2));
        water.AddComponent<WaveScroller>();
        // The performance group nests three levels: PerfPart1 and PerfPart2 under the group, and
        // PerfPart3 under PerfPart2, each with its own renderer.
        GameObject group = Make("PerfGroup", 16, 0, 10);
        group.AddComponent<Renderer>();
        group.AddComponent<ESSAISPERF>();
        Make("PerfPart1", 16, 1, 10, "Untagged", group).AddComponent<Renderer>();
        GameObject part = Make("PerfPart2", 16, 2, 10, "Untagged", group);
        part.AddComponent<Renderer>();
        Make("PerfPart3", 16, 3, 10, "Untagged", part).AddComponent<Renderer>();
        GameObject ship = Make("Ship", 18, 0, 10);
        Clips(ship, "Vitesse1", "Vitesse2", "Vitesse3", "Vitesse4");
        // The speed control only holds a reference to the ship, which carries the four speed
        // clips.
        Make("SpeedControl", 18, 0, 12).AddComponent<Vitesse>().joueur = ship;
        Make("Damping", 20, 0, 10).AddComponent<Damping>();
        Make("LisezMoi", 20, 0, 12).AddComponent<LisezMoi>();
    }

    public static void Butterflies()
    {
        // Three butterflies at x = 0, 2 and 4 on z = 15 each get a different group of PapillonAI
        // options; all share the same collider setup and the "Vole" and "SeRepose" clips.
        PapillonAI detecting = Butterfly("Butterfly", 0);
        detecting.DetectionDePresenceEnvol = true;
        detecting.TempsDeVolApresDetection = true;
        detecting.SecondesAvantRepos = 2;
        PapillonAI delayed = Butterfly("Butterfly2", 2);
        delayed.ModeDepartRetardateurSeRepose = true;
        delayed.ModeDepartRetardateurEnvol = true;
        delayed.AccelerateurRalentisseurAnimation = true;
        delayed.VitesseAnimation = 2;
        PapillonAI cycling = Butterfly("Butterfly3", 4);
        cycling.ModeCycle = true;
        cycling.TempsAuRepos = 1;
        cycling.TempsEnVol = 0.5f;
    }

    static PapillonAI Butterfly(string name, float x)
    {
        GameObject butterfly = Make(name, x, 1, 15);
        butterfly.AddComponent<BoxCollider>();
        Clips(butterfly, "Vole", "SeRepose");
        return butterfly.AddComponent<PapillonAI>();
    }

    public static void Vehicle()
    {
        // The vehicle root is tagged "vehicle" with a "Vessel" tagged hull under it; the seat, one
        // unit forward, holds the collider and the driving script.
        GameObject vehicle = Make("Vehicle", 0, 0, 20, "vehicle");
        Make("Hull", 0, 0, 20, "Vessel", vehicle);
        GameObject seat = Make("Seat", 0, 0, 21, "Untagged", vehicle);
        seat.AddComponent<BoxCollider>();
        MoveVehicleMonoPlay driving = seat.AddComponent<MoveVehicleMonoPlay>();
        // Two parameter sets are filled: the plain fields and a matching group suffixed Off, with
        // the Off group also setting gravity and the gravity field.
        driving.speed = 20;
        driving.rotateSpeed = 2;
        driving.verticalMag = 5;
        driving.controllerCenter = new Vector3(0, 0.5f, 0);
        driving.maxCamDistance = 50;
        driving.speedOff = 100;
        driving.rotateSpeedOff = 5;
        driving.verticalMagOff = 10;
        driving.controllerCenterOff = new Vector3(0, 1, 0);
        driving.gravityOff = 10;
        driving.gravityFieldOff = true;
        driving.maxCamDistanceOff = 20;
    }

    public static void Portals()
    {
        // Both teleport destinations sit at x = -100, keeping the z of their own pad or portal.
        GameObject pad = Make("TeleportPad", -10, 0, 0);
        pad.AddComponent<BoxCollider>();
        pad.AddComponent<OnMouseTeleport>().destination = Make("TeleportDest", -100, 0, 0).transform;
        GameObject sign = Make("UrlSign", -10, 0, 5);
        sign.AddComponent<BoxCollider>();
        sign.AddComponent<OnMouseURL>().URL_ToOpen = "http://localhost/station/plan.html";
        GameObject portal = Make("UrlPortal", -10, 0, 10);
        portal.AddComponent<BoxCollider>();
        OpenURL_ByMouseOrTrigger opener = portal.AddComponent<OpenURL_ByMouseOrTrigger>();
        opener.URL_ToOpen = "http://localhost/station/galerie?salle=l'atelier";
        opener.destination = Make("UrlPortalDest", -100, 0, 10).transform;
        // The tagged Passenger and WaterTrig objects carry only colliders; WaterTrig shares the
        // Water object's position at (0, 0, 60).
        Make("Passenger", -12, 0, 0, "passenger").AddComponent<BoxCollider>();
        Make("WaterTrig", 0, 0, 60, "WaterTrig").AddComponent<BoxCollider>();
    }

    public static void Robot()
    {
        // The robot reuses Avatar for its body, left "Untagged" rather than "localAvatar", under a
        // root tagged "myRobot" at x = 30.
        GameObject robot = Make("Robot", 30, 0, 0, "myRobot");
        robot.AddComponent<CharacterController>();
        Avatar(Make("RobotBody", 30, 0, 0, "Untagged", robot));
    }

    static GameObject Make(string name, float x, float y, float z, string tag = "Untagged", GameObject parent = null)
    {
        var made = new GameObject(name) { tag = tag };
        // Parenting happens before the position is set, and position is the world position, so a
        // child lands at the given world coordinates whatever its parent's place.
        if (parent != null)
            made.transform.parent = parent.transform;
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    static void Clips(GameObject owner, params string[] names)
    {
        // Each call adds a new Animation component, so every owner here receives Clips exactly
        // once; clips are added by name in the order given.
        Animation animation = owner.AddComponent<Animation>();
        foreach (string clip in names)
            animation.AddClip(clip);
    }
}
