/*
 * Runs a clickable welcome dialog for the garden level. Clicking the object plays a greeting and
 * opens a main menu, from which the player either pages through four images or picks one of two
 * teleport targets. The private bool flags act as a small state machine: OnMouseDown resets it to
 * the main menu, and OnGUI draws whichever panel is flagged and moves the flags when a button is
 * pressed. A teleport runs as a coroutine, so the camera animation plays for one second before the
 * player is moved.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GardenHostess : MonoBehaviour {
	
	private int largeur ;
	private int hauteur;
	private int margeG;
	private int margeH;
	//tableau des écrans
	private bool ecran;
	private bool ecranExplic1;
	private bool ecranExplic2;
	private bool ecranExplic3;
	private bool ecranExplic4;
	private bool ecranTeleport;
	
	//pour dégager les recto verso sur la hotesse (à poser sur un objet externe)
	private bool e1;
	private bool e2;
	
	//audio
	public AudioClip clickme;
	public AudioClip bonjourVoyageur;
	public AudioClip cEstTresSimple;
	
	//images
	public Texture2D image1;
	public Texture2D image2;
	public Texture2D image3;
	public Texture2D image4;
	
	//position et teleportation
	public Transform joueur;
	public Transform destination1;
	public Transform destination2;
	private GameObject cam;
	
	//pour desactiver interro
	public GameObject interro ;
	
	
	//initialisation
	public GardenHostess () {
		// Every screen shares this geometry: a 300 by 260 box placed 10 pixels from the left and
		// top edges, so the panel covers screen x 10 to 310 and y 10 to 270.
		largeur = 300;
		hauteur = 260;
		margeG = 10;
		margeH = 10;
	
	}
	
	
	public void Start () {
		// Teleport1 and Teleport2 use the camera cached here, so the scene needs an object tagged
		// MainCamera before the first teleport.
		cam = GameObject.FindWithTag("MainCamera");
		
						
	}
	
	public void OnMouseDown () {
		audio.PlayOneShot (bonjourVoyageur);
		// Clearing every other flag sends a dialog that is already open back to the main menu, so
		// only one screen flag is set at a time.
		ecran = true;
		ecranExplic1 = ecranExplic2 = ecranExplic3 = ecranExplic4 = ecranTeleport = false;
	}
	
	
	public void OnGUI () {
		if (ecran) {
                        interro.active = false; //desactive l'interro avant de montrer l'ecran de dialogue
			// Positions inside the group are measured from its corner. The Au revoir button at
			// (220, 220) therefore appears at screen (230, 230).
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),"Hotesse d'accueil");
			GUI.Label(new Rect(10, 20, 280, 80), "Bienvenue au 4eme niveau : les jardins et les cultures.");
			if (GUI.Button (new Rect (40, 120, 220, 30), "Comment deplacer mon avatar ?")) {
				audio.PlayOneShot(cEstTresSimple);
				ecranExplic1 = true;
				ecran = false;
			}
			if (GUI.Button (new Rect (40, 160, 220, 30), "Je voudrais me teleporter")) {
				ecranTeleport = true;
				ecran = false;
			}
			if (GUI.Button (new Rect (220, 220, 70, 30), "Au revoir")) {
				ecran = false;
				interro.active = true;
			}
			
			
			
			GUI.EndGroup();  
		} 
		
		// The blocks are tested in order within one OnGUI call, so a page switched on by a button
		// above is drawn in that same pass.
		if (ecranExplic1 ) {
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur), image1);
			if (GUI.Button (new Rect (220, 220, 70, 30), "Suivant >>")) {
				ecranExplic2 = true;
				ecranExplic1 = false;
			}
			GUI.EndGroup();  
		}	
			
		if (ecranExplic2) {
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),image2);
			if (GUI.Button (new Rect (220, 220, 70, 30), "Suivant >>")) {
				ecranExplic3 = true;
				ecranExplic2 = false;
			}
			GUI.EndGroup();  
		}	
		if (ecranExplic3) {
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),image3);
			if (GUI.Button (new Rect (220, 220, 70, 30), "Suivant >>")) {
				ecranExplic4 = true;
				ecranExplic3 = false;
			}
			GUI.EndGroup();  
		}	
		if (ecranExplic4) {
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),image4);
			if (GUI.Button (new Rect (220, 220, 70, 30), "Merci !")) {
				ecranExplic4 = false;
				interro.active = true ;
			}
			GUI.EndGroup();  
		}	
			
		if (ecranTeleport) {
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),"Hotesse d'accueil");
			GUI.Label(new Rect(10, 20, 280, 20), "Tres bien, ou voulez-vous que je vous teleporte ?");
			if (GUI.Button (new Rect (40, 60, 220, 30), "Le night club")) {
				StartCoroutine (Teleport1());
				ecranTeleport = false;
				interro.active = true;
			}
			if (GUI.Button (new Rect (40, 100, 220, 30), "Le bar de la piscine")) {
				StartCoroutine (Teleport2());
				ecranTeleport = false;
				interro.active = true;
				
			}
									
			if (GUI.Button (new Rect (220, 220, 70, 30), "Au revoir")) {
				ecranTeleport = false;
				interro.active = true ;
			}
			
			
			
			GUI.EndGroup();  
		}
				
	
	}
	public IEnumerator Teleport1 () {
		// Plays the camera's default animation and waits one second of scaled game time. Only then
		// does it copy the destination position onto the player, after the dialog has already
		// closed.
		cam.animation.Play();
		yield return new WaitForSeconds(1);
		joueur.transform.position = destination1.position;
	}
	
	public IEnumerator Teleport2 () {
		cam.animation.Play();
		yield return new WaitForSeconds(1);
		joueur.transform.position = destination2.position;
	}
}
