/*
 * Runs the welcome dialog for the medical level: a click greets the player and opens a menu, and
 * private flags pick which panel OnGUI draws next. The player can page through four images or
 * choose between two teleport targets. The interro object stays hidden while the dialog is open
 * and comes back when the player leaves it. A one-second camera animation comes before the
 * player's position changes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MedicalHostess : MonoBehaviour {
	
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
		
	public GameObject interro ;
		
	
	//initialisation
	public MedicalHostess () {
		// All panels reuse this box: 300 wide, 260 tall, 10 pixels in from the left and top of the
		// screen.
		largeur = 300;
		hauteur = 260;
		margeG = 10;
		margeH = 10;
	}
	
	public void Start () {
		cam = GameObject.FindWithTag("MainCamera");
	}
	
	/// <summary>
	/// The greeting plays through the audio component attached to this object, and every screen
	/// flag except the main menu is cleared.
	/// </summary>
	public void OnMouseDown () {
		audio.PlayOneShot (bonjourVoyageur);
		ecran = true;
		ecranExplic1 = ecranExplic2 = ecranExplic3 = ecranExplic4 = ecranTeleport = false;
	}
	
	
	public void OnGUI () {
		if (ecran) {
                        // Runs on every GUI pass while the main menu is open, so interro stays off
                        // until a button below sets it back on.
                        interro.active = false; //desactive l'interro avant de montrer l'ecran de dialogue
			GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
			GUI.Box(new Rect(0, 0, largeur, hauteur),"Hotesse d'accueil");
			GUI.Label(new Rect(10, 20, 280, 80), "Bienvenue au 7eme niveau : l'espace médical.");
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
		
		// Image pages fill the whole group with their texture. The Suivant button at group (220,
		// 220) sits at the bottom-right, ending at (290, 250) inside the 300 by 260 box.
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
			// The last page ends the tour and restores interro, leaving every screen flag cleared.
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
			// A teleport choice closes the dialog and restores interro at once. The camera
			// animation and the move happen in the coroutine afterwards.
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
		cam.animation.Play();
		yield return new WaitForSeconds(1);
		joueur.transform.position = destination1.position;
	}
	
	public IEnumerator Teleport2 () {
		// Waits one second of scaled time, then copies destination2's position onto the player.
		cam.animation.Play();
		yield return new WaitForSeconds(1);
		joueur.transform.position = destination2.position;
	}
	
}
