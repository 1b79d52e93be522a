using UnityEngine;

// en version demo, le maxdistance de la camera ne prend effet dans la calcul
// de la camera que quand on a vraiment bouge la camera
// ensuite on peut remettre n'importe quelle distance, ca restera a cette valeur
// le verticM ne change pas l'altitude maximum, parce que ca va par pls et non par boutons
public class MoveVehicleMonoPlay : MonoBehaviour {

    public float speed;
    public float rotateSpeed;
    public float verticalMag ;
    public Vector3 controllerCenter ;

    public GUISkin gSkin;
    public Texture buttonTexture;
    public float speedOff;
    public float rotateSpeedOff;
    public float verticalMagOff;
    public Vector3 controllerCenterOff ;
    public float gravityOff;

    public bool gravityFieldOff;
    

    public float maxCamDistance= 10000;
    public float maxCamDistanceOff= 10000;
    
    private bool seatBusy = false;
    private MAv_UniversalMove_01 mavUnivMove;
    private SimpleMove06_Anims anim06;
    private WowCamera_232 wowCamera;


    private CharacterController controller;
    private GameObject localPlayer;
    private GameObject vehicle;
    private GameObject cam;


    void Start () {
        // on cherche les elements dont on aura besoin
        cam = GameObject.FindWithTag ("MainCamera");
        localPlayer = GameObject.FindWithTag ("Player");
        controller = localPlayer.GetComponent<CharacterController>();
        mavUnivMove = localPlayer.GetComponent<MAv_UniversalMove_01>();
        vehicle = GameObject.FindWithTag ("vehicle");
        
        wowCamera = cam.GetComponent<WowCamera_232>();
    }
    

    void Update () {
        // si je suis au vaisseau, je me remets en lotus
        if (seatBusy) {
            if (anim06 != null) {
                anim06.Lotus();
            }
            else {
                print (" dans MoveVehicleMonoPlay, pas trouvé SimpleMove06_Anims");
            }
        }
    }
    void OnMouseDown () {
        // si personne n'est assis au volant    
        if(!seatBusy) {                
            // si mon player n'est pas a la position du volant, je le mets 
            localPlayer.transform.position = this.transform.position;
            localPlayer.transform.rotation = this.transform.rotation;
            // je mets seatBusy a true
            seatBusy = true;
            StaticSwitches.switchGUI = true;
            // jajoute le player la ou on peut trouver les anims
            anim06 = localPlayer.GetComponentInChildren<SimpleMove06_Anims>();
                    
            // du coup, la personne faisant partie du global transform parent, on est bien infusés, les unes
            // dans les autres
            vehicle = this.transform.root.gameObject;
            this.transform.root.parent = localPlayer.transform;
            // modifier le character controleur de notre player 
            controller.center = controllerCenter;
            // modifier mav universal move de notre player
            if (mavUnivMove != null) {
                mavUnivMove.speed = speed;
                mavUnivMove.rotateSpeed = rotateSpeed;
                mavUnivMove.verticMagnitude = verticalMag;
                // Gravity is switched off so the vehicle can hold its altitude.
                mavUnivMove.gravity = 0;
                mavUnivMove.gravityField = false;
            }
            // et on met une zoom-out distance maximum au cas où. 
            if (cam != null) {
                wowCamera.maxDistance = maxCamDistance;
            }
        }
    }
    void OnGUI () {
        GUI.skin = gSkin;
        GUI.contentColor = Color.blue;
        if (seatBusy) {
            if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 50, 43, 43), "Off\nSeat"))
            {
                // The root parented to the player at seating is unparented.
                vehicle.transform.parent = null;
                controller.center = controllerCenterOff;
                if (mavUnivMove != null) {
                    mavUnivMove.speed = speedOff;
                    mavUnivMove.rotateSpeed = rotateSpeedOff;
                    mavUnivMove.verticMagnitude = verticalMagOff;
                    mavUnivMove.gravity = gravityOff;
                    mavUnivMove.gravityField = gravityFieldOff;
                }
                if (cam != null) {
                    wowCamera.maxDistance = maxCamDistanceOff;
                }
                seatBusy = false;
                StaticSwitches.switchGUI = false;
                if (anim06 != null) {
                    anim06.FlyIdle();
                }
            }
        }
    }
}
