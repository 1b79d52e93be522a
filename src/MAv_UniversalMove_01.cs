/*
 * Moves a CharacterController-driven body from keyboard and mouse input and picks matching
 * animations. FixedUpdate turns input into moveDirection, moves the controller, rotates the body
 * and chooses an animation from the grounded, swimming, sitting and moving flags. Update moves the
 * controller again by moveDirection times moveSpeed plus verticalSpeed, sets grounded from the
 * collision result, and applies gravity. Holding Space long enough switches gravity off through
 * GravityOff, and GravityOn restores it on landing. The Start* helpers look up SimpleMove06_Anims
 * either on this object's children or on the robot, so InitComponents must run before the first
 * FixedUpdate.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the local avatar, or the remote robot when StaticSwitches.LinkedToRobot is set. Update
/// applies gravity and vertical speed and keeps the x press, FixedUpdate reads input, moves the body
/// and picks the animation.
/// </summary>
public class MAv_UniversalMove_01 : MonoBehaviour {
    /// <summary>
    /// Each sensitivity scales a per-step mouse axis delta into degrees added to currentRotX,
    /// rotationY or currentRotZ, and also sets the easing rate in the branch where not both mouse
    /// buttons are held.
    /// </summary>
    public float sensitivityX = 5F;
    public float sensitivityY = 5F;
    public float sensitivityZ = 5F;

    /// <summary>
    /// Adjust360andClamp applies these limits to rotationX, rotationY and rotationZ after wrapping
    /// them into -360..360; for example a rotationY of 95 becomes 80. currentRotX and currentRotZ
    /// are not clamped.
    /// </summary>
    public float minimumX = -360F;
    public float maximumX = 360F;
    public float minimumY = -80F;
    public float maximumY = 80F;
    public float minimumZ = -60F;
    public float maximumZ = 60F;
  
    /// <summary>
    /// speed is in units per second along the body's forward axis; InitComponents replaces it with
    /// robotSpeed when a robot is linked, and other components may overwrite speed, rotateSpeed,
    /// verticMagnitude and gravity at run time.
    /// </summary>
    public float speed = 100.0f;
    public float robotSpeed = 60.0f;
    public float rotateSpeed = 5.0f;
    /// <summary>
    /// While Space or X is held, verticMagnitude is written directly into moveDirection.y, so the
    /// climb rate does not depend on speed.
    /// </summary>
    public float verticMagnitude = 10.0f;
    public float rotationDampening = 3f;
    /// <summary>
    /// While gravityField is on, Update subtracts gravity times deltaTime from verticalSpeed;
    /// GravityOn sets it to 10 and GravityOff sets it to 0.
    /// </summary>
    public float gravity;
    public float smoothX = 0.5f;
    public float smoothZ = 1f;

	public bool gravityField = true;
    /// <summary>
    /// Space must be held without a break for this many seconds before GravityOff runs; at a 0.02 s
    /// fixed step, 0.5 takes 25 steps.
    /// </summary>
    public float TimeToGraviteZero = 0.5f;
    /// <summary>
    /// While true, gravity can still be switched off. It makes GravityOff run only once per flight
    /// and GravityOn only once per landing.
    /// </summary>
    private bool gravityDispo = true;

    /// <summary>
    /// Written in FixedUpdate and read in Update, so both loops share the last computed direction.
    /// </summary>
    Vector3 moveDirection = Vector3.zero;
    Quaternion camRotation = Quaternion.identity;
    Quaternion playRotation = Quaternion.identity;
    public enum Axes { MouseXandY, MouseX, MouseY }
    Axes Axis;
    float rotationX = 0F;
    float rotationY = 0F;
    float rotationZ = 0F;
    /// <summary>
    /// Re-read from the body's Euler angles at the start of each FixedUpdate, so mouse deltas add
    /// to the body's actual yaw and roll.
    /// </summary>
    float currentRotX = 0F;
    float currentRotZ = 0F;
    // Variables pour les anims.
    public bool humanoid = true;
    /// <summary>
    /// When true, the whole input block in FixedUpdate is skipped, and grounded movement falls back
    /// to the idle animation.
    /// </summary>
    public bool enterKey = false;
    /// <summary>
    /// When true, idle animations are not forced, so an animation started elsewhere keeps playing;
    /// walking, flying, swimming or sitting down sets it back to false.
    /// </summary>
    public bool externalAnims = false;
    bool mouvement = false;
    /// <summary>
    /// Seconds Space has been held in a row; it is compared with TimeToGraviteZero.
    /// </summary>
    float chrono = 0F;
    public bool grounded = false;
    float moveSpeed;
    public float verticalSpeed;
    float horizontalSpeed;
    public bool makingWayByArrows = false;
    public bool makingWayByMouse = false;
    private bool amISat = false;
    /// <summary>
    /// Holds an x press seen in Update until the next FixedUpdate consumes it, because GetKeyDown
    /// is true only for one rendered frame and FixedUpdate may not run on that frame.
    /// </summary>
    private bool sitKey = false;
    private bool avatarTypeDone = false;
    private CharacterController controller;
    private SimpleMove06_Anims anim06;
    private GameObject controlableVessel;
	private GameObject controlableRobot;
    private Transform body;    
    public bool drivingVessel = false;
    public bool drivingShuttle = false;
    public bool drivingVehicle = false;
	public bool drivingRobot = false;
	/// <summary>
	/// The y centre given to the WaterTrig box collider each time a swim or fly-idle animation is
	/// chosen in the air.
	/// </summary>
	public float swimColl_Y = -0.0151f;
    private GameObject waterVolume;
    private BoxCollider swimCollider;
    private void Awake () {
	}
    void Start () {
        InitComponents();
    }
    /// <summary>
    /// Without a robot link, the controller and body are this object's own. With a link and a
    /// myRobot object found, the robot's controller and transform are used and speed becomes
    /// robotSpeed. With a link but no robot, body falls back to this transform while controller
    /// stays this object's own.
    /// </summary>
    public void InitComponents () {
        controller = GetComponent<CharacterController> ();
        controlableVessel = GameObject.FindGameObjectWithTag("Vessel");
		controlableRobot = GameObject.FindGameObjectWithTag("myRobot");
        if (!StaticSwitches.LinkedToRobot) {
            controller = GetComponent<CharacterController>();
            body = transform;
        }
		else if ( controlableRobot != null ) 
		{
				humanoid = true;
				drivingRobot = true;
				speed = robotSpeed;
				controller = controlableRobot.GetComponent<CharacterController>();
				body = controlableRobot.transform;
		}
		else {
			 body= this.transform;
				Debug.Log ("je n'ai pas trouve le controlableRobot, et body = "+body);
		}

        // Each initialisation starts in walk mode, not swimming.
        StaticSwitches.walking = true;
        StaticSwitches.swimming = false;
        
    }
    // movement
    void Update () {
        // CheckPlayerType sets avatarTypeDone only when this object has at least one child, so the
        // check is retried each frame until a child exists.
        if (!avatarTypeDone)
        {
            CheckPlayerType();
        }
        if (Input.GetKeyDown("x")) sitKey = true;
        // si je commande la bestiole telecommandee
		if (StaticSwitches.LinkedToRobot == true) 
				{
						humanoid = true;
				}
        // si je conduis le vaisseau
        if (drivingShuttle || controlableVessel != null && controlableVessel.transform.IsChildOf(this.transform)) {
            drivingVessel = true;
        } else drivingVessel = false;
        // si je suis avatar
        Vector3 moveAmount = moveDirection*moveSpeed + new Vector3 (0, verticalSpeed, 0);
        
        // Converts the per-second velocity into this frame's displacement.
        moveAmount *= Time.deltaTime;
        if (gravityField) {
            CollisionFlags flags = controller.Move(moveAmount);
            // Grounded is true only when this Move call collided below.
            grounded = (flags & CollisionFlags.Below) != 0;
            if (grounded) {
                StaticSwitches.swimming = false;
                if (!gravityDispo)
                    GravityOn();
                // Resetting and then subtracting leaves verticalSpeed at minus gravity times
                // deltaTime; for example, gravity 10 and a deltaTime of 0.02 give -0.2. This keeps
                // pushing into the floor so the next Move reports a collision below again.
                verticalSpeed = 0;
            }
            verticalSpeed -= gravity * Time.deltaTime;
        }
    }
    IEnumerator JustWait (float waitTime) {
        yield return new WaitForSeconds(waitTime);
    }
    /// <summary>
    /// Each child overwrites humanoid, so the tag of the last child decides the result.
    /// </summary>
    void CheckPlayerType() {
        foreach (Transform child in transform) {
            if (child.tag == "localAvatar") {
                humanoid = true;
            } else {
                humanoid = false;
            }
            avatarTypeDone = true;
        }
    }
    void FixedUpdate () {
        currentRotX = body.rotation.eulerAngles.y;
        currentRotZ = body.rotation.eulerAngles.z;

        // si je suis en mode visee camera
        if (Input.GetMouseButton(1))
		{
			// With the right button held, body yaw eases toward the camera's yaw;
			// rotationDampening 3 and a 0.02 s step give a Lerp factor of 0.06 per step.
			camRotation = Quaternion.Euler (0, Camera.main.transform.eulerAngles.y, 0.0f);
			playRotation = Quaternion.Lerp (body.rotation, camRotation, Time.deltaTime * rotationDampening);
			body.rotation = playRotation;

		}
		// si je suis en mode avatar simple et pas au volant
		if (!enterKey) {
            // Sitting needs to be on the ground, not already sitting, an x press this frame or
            // carried in sitKey, and right shift not held.
            if (grounded && !amISat && (sitKey || Input.GetKeyDown("x")) && !Input.GetKey("right shift")) {
                externalAnims = false;
                StartLotus();
                amISat = true;
            }
                if (Input.GetMouseButton(0) && Input.GetMouseButton(1)) {
                
                
                // si je veux utiliser la souris directement
                if (Axis == Axes.MouseXandY) {
                    currentRotX += Input.GetAxis("Mouse X") * sensitivityX;
                    rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
                    // jouer avec le tilt
                    currentRotZ += Input.GetAxis("Mouse X") * -sensitivityZ;
                    // pour ne pas pointer vers 0 quand la r vaut 360
                    Adjust360andClamp();
                    // KeyLookAround replaces the local rotation with pure yaw; pitch and roll are
                    // then added on top only while airborne.
                    KeyLookAround();
                    if (!grounded) KeyLookUp();

                    if (!grounded) KeyLookRoll();
                    camRotation = Quaternion.Euler (0, Camera.main.transform.eulerAngles.y, 0.0f);
                    playRotation = Quaternion.Lerp (body.rotation, camRotation, Time.deltaTime * rotationDampening);
                    body.rotation = playRotation;
                }
            }
            else {
                currentRotX -= Mathf.Lerp (rotationX, 0, Time.deltaTime * sensitivityX);
                rotationY -= Mathf.Lerp (rotationY, 0, Time.deltaTime * sensitivityY);
                currentRotZ -= Mathf.Lerp (rotationZ, 0, Time.deltaTime * sensitivityZ);
            }

            // calculation for the player's forward/backward speed
            moveDirection = new Vector3(0, 0, Input.GetAxis("Vertical"));
            moveDirection = body.TransformDirection(moveDirection);
            moveDirection *= speed;
            // A 0.1 dead zone ignores small stick drift; real forward or backward input stands a
            // sitting avatar back up.
            if (Mathf.Abs(Input.GetAxis("Vertical")) > 0.1)
            {
				makingWayByArrows = true;
                makingWayByMouse = false;
                if (amISat) {
                    StartIdle();
                    externalAnims = false;
                    amISat = false;
                }
            }
            else
            {
                makingWayByArrows = false;
            }
            // putting the vehicle forward by both mouse buttons
            if (Input.GetMouseButton (0) && Input.GetMouseButton (1)) {
                amISat = false;
                Vector3 speedV3 = new Vector3 (0, 0, 1);
                speedV3 = body.TransformDirection (speedV3);
                speedV3 *= speed;
                controller.Move (speedV3 * Time.deltaTime);

			    makingWayByArrows = false;
                makingWayByMouse = true;
            }
            else {
            makingWayByMouse = false;
            }
            // elevation
            if (Input.GetKey (KeyCode.Space) || Input.GetKey (KeyCode.JoystickButton0))
            {
                amISat = false;
                // Space and X both write moveDirection.y; X is checked second, so it wins when
                // both are held.
                moveDirection.y = verticMagnitude;
                chrono += 1 * Time.deltaTime;
            }
            // reduce altitude
            if (Input.GetKey (KeyCode.X) || Input.GetKey (KeyCode.JoystickButton1))
            {
                moveDirection.y = -verticMagnitude;
            }
		    // With the rotation after the final Move, a full Horizontal input of 1 and rotateSpeed
		    // 5 turn the body 10 degrees per fixed step.
		    body.Rotate (0, Input.GetAxis ("Horizontal") * rotateSpeed, 0);

            // Releasing Space resets chrono, so only an unbroken hold can reach TimeToGraviteZero.
            if (!Input.GetKey (KeyCode.Space) && !Input.GetKey (KeyCode.JoystickButton0))
                chrono = 0;
        
        }
        // The carried x press is consumed whether or not it was used.
        sitKey = false;

        // No animation is chosen while driving a vessel or shuttle, or while sitting.
        if (!drivingVessel && !amISat && !drivingShuttle) {
            if (grounded) {
                if (makingWayByArrows || makingWayByMouse) {
                    if (!enterKey) {
                        externalAnims = false;
                        if (StaticSwitches.walking) StartWalk();
                        else StartRun();
                    }
                    else if (!externalAnims) StartIdle();
                }
                else if (!externalAnims) {
                    StartIdle();
                }
            }
            else {
                // si on est en volant et on bouge en horiz
                if (makingWayByArrows || makingWayByMouse) {
                    externalAnims = false;

					// In the air, the swimming flag picks swim over fly; the WaterTrig box
					// collider's centre is reset first, and nothing plays if that collider is not
					// a box.
					if (StaticSwitches.swimming)
					{
							waterVolume = GameObject.FindGameObjectWithTag("WaterTrig");
							swimCollider = waterVolume.collider as BoxCollider;
                            if(swimCollider != null) {
                                swimCollider.center = new Vector3 (0, swimColl_Y, 0);
                                StartSwim();
                            }
                       
					}
					else StartFly();
                }
				else if (!externalAnims) {
					if (StaticSwitches.swimming) {
							waterVolume = GameObject.FindGameObjectWithTag("WaterTrig");
							swimCollider = waterVolume.collider as BoxCollider;
                            if(swimCollider != null) {
                                swimCollider.center = new Vector3 (0, swimColl_Y, 0);
                                StartSwimIdle();
                            }
                        }
						else {

							if (swimCollider != null) {
									swimCollider.center = new Vector3 (0, swimColl_Y, 0);
								}
                            StartFlyIdle();
                        }
                }
                
            }
        }
        // gravityDispo stops GravityOff from running again while still airborne.
        if (chrono >= TimeToGraviteZero && gravityDispo == true)
            GravityOff();
	    // en volant je regagne mon autonomie quand je me pose
        if (controller.isGrounded && !drivingVessel) 
		{
			gravityField = true;
		}
		// moveDirection is applied here each fixed step as well as in Update.
		controller.Move(moveDirection * Time.deltaTime);
        
        if (!enterKey)
		body.Rotate (0, Input.GetAxis ("Horizontal") * rotateSpeed, 0);

        
        // camera retourne dans l'axe en douceur
       float rotX = Mathf.LerpAngle (body.eulerAngles.x, 0.0f, Time.deltaTime*smoothX);
       float rotZ = Mathf.LerpAngle (body.eulerAngles.z, 0.0f, Time.deltaTime*smoothZ);
       body.eulerAngles = new Vector3 (rotX, body.eulerAngles.y, rotZ); 

    }
	//////////////////////////////////////
	///methodes utilisees pour camera //// 
	//////////////////////////////////////

	//  keyLookAround -> tourner la tete

void KeyLookAround() {
    // regarder autour de soi
    Adjust360andClamp();
    body.localRotation = Quaternion.AngleAxis(currentRotX, Vector3.up);
}
// keyLookUp -> SI je suis en l'air : regarder en haut ou en bas
void KeyLookUp() {
    Adjust360andClamp();
    body.localRotation *= Quaternion.AngleAxis(rotationY, Vector3.left);
}

void KeyLookRoll() {
    Adjust360andClamp();
    body.localRotation *= Quaternion.AngleAxis(currentRotZ, Vector3.forward);
}

/// <summary>
/// Each axis is moved back by at most one turn before clamping, so a value such as 400 becomes 40
/// and is then clamped to its min and max.
/// </summary>
void Adjust360andClamp() {
    if (rotationX < -360F)
        rotationX += 360F;
    else if (rotationX> 360F)
        rotationX -= 360F;
    if (rotationY < -360F)
        rotationY +=  360F;
    else if (rotationY > 360F)
        rotationY -=  360f;
    if (rotationZ < -360F)
        rotationZ +=  360f;
    else if (rotationZ > 360F)
        rotationZ -=  360F;
    rotationX = Mathf.Clamp(rotationX, minimumX, maximumX);
    rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
    rotationZ = Mathf.Clamp(rotationZ, minimumZ, maximumZ);
}
/// <summary>
/// Clearing gravityField also stops Update from moving the controller, until the grounded check in
/// FixedUpdate turns it back on.
/// </summary>
void GravityOff () {
    gravityDispo = false;
    gravityField= false;
    gravity = 0;
}
/// <summary>
/// Only gravityDispo and gravity are restored here; gravityField is set back on in FixedUpdate.
/// </summary>
void GravityOn () {
    gravityDispo = true;
    gravity = 10;
}
/// <summary>
/// Each Start* helper does nothing for a non-humanoid. It takes SimpleMove06_Anims from this
/// object's children or, when driving a robot, from the robot, and plays a clip only when a
/// component is found.
/// </summary>
void StartIdle () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
            anim06 = GetComponentInChildren<SimpleMove06_Anims>();
        }
        else if (controlableRobot != null) {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.Idle ();
        }

    }
}
void StartWalk () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		else if (controlableRobot != null) {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.Walk ();
        }
    }
}
void StartRun () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
        else if ( controlableRobot != null) {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.Run ();
        }
    }
}
void StartFly () {
    if (humanoid) {
        JustWait (0.01f);
       if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		else if (controlableRobot != null) {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
			
            anim06.Fly ();
        }
    }
}
/// <summary>
/// Unlike the other helpers, this one searches for the robot again and falls back to the avatar's
/// own animations when none exists.
/// </summary>
void StartFlyIdle () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
            anim06 = GetComponentInChildren<SimpleMove06_Anims>();
        }
        else {
			// If no robot is found, the avatar's own animations are used, as InitComponents falls
			// back to this transform.
			controlableRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (controlableRobot != null)
						{
								anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
						}
						else {
			anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		}
        if (anim06) {
            anim06.FlyIdle ();
        }
    }
}
void StartSit () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		else {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.Sit ();
        }
    }
}
void StartLotus () {
    if (humanoid) {
        JustWait (0.01f);
        // Lotus always uses this object's own animation component, even when a robot is driven.
        SimpleMove06_Anims script = GetComponentInChildren<SimpleMove06_Anims>();
        if (script) {
            script.Lotus ();
        }
    }
}
void StartSwim () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		else {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.Swim ();
        }
    }
}
void StartSwimIdle () {
    if (humanoid) {
        JustWait (0.01f);
        if (!drivingRobot) {
        anim06 = GetComponentInChildren<SimpleMove06_Anims>();
		}
		else {
			anim06 = controlableRobot.GetComponentInChildren<SimpleMove06_Anims>();
		}
        if (anim06) {
            anim06.SwimIdle ();
        }
    }
}
}
