/*
 * Shows a host's dialogue on screen when the player clicks the object this script is on, and can
 * move the player to one of two set points. OnMouseDown plays a greeting and opens the main menu
 * by setting ecran. Each time Unity calls OnGUI, it draws every panel whose flag is true, and the
 * buttons switch flags to move between the menu, a four-image movement guide and a teleport
 * choice. The interro object is hidden while the menu is up and shown again when a dialogue
 * closes. Teleport1 and Teleport2 run as coroutines so the camera animation plays before the
 * player moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HostessGuideCockpit : MonoBehaviour
{
   /// <summary>
   /// Panel size in pixels, 300 by 260; the button rects are laid out for it, e.g. the 220-wide
   /// buttons at x 40 leave 40 px on each side.
   /// </summary>
   private int largeur = 300;
   private int hauteur = 260;
   /// <summary>
   /// Offset of every panel from the top-left corner of the screen.
   /// </summary>
   private int margeG = 10;
   private int margeH = 10;
   /// <summary>
   /// Panel flags: a button moves on by clearing its own flag and setting the next one.
   /// </summary>
   private bool ecran = false;
   private bool ecranExplic1 = false;
   private bool ecranExplic2 = false;
   private bool ecranExplic3 = false;
   private bool ecranExplic4 = false;
   private bool ecranTeleport = false;
   public AudioClip clickme;
   public AudioClip bonjourVoyageur;
   public AudioClip cEstTresSimple;
   public Texture2D image1;
   public Texture2D image2;
   public Texture2D image3;
   public Texture2D image4;
   public Transform joueur;
   public Transform destination1;
   public Transform destination2;
   /// <summary>
   /// Found by tag in Start, so the teleports need a camera tagged MainCamera that has an Animation
   /// component.
   /// </summary>
   private GameObject cam;
   public GameObject interro;

    public void Start () {
       cam = GameObject.FindWithTag("MainCamera");
	}


	/// <summary>
	/// Unity calls this only when the object has a collider. Clearing every other flag makes a
	/// second click restart at the main menu instead of stacking panels.
	/// </summary>
	public void OnMouseDown()
	{
   		audio.PlayOneShot(bonjourVoyageur);
	   ecran = true;
	   ecranExplic1 = ecranExplic2 = ecranExplic3 = ecranExplic4 = ecranTeleport = false;
	}


	public void OnGUI()
	{
	  if(ecran)
	  {
	   interro.active = false;
	   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
	   GUI.Box (new Rect (0, 0, largeur, hauteur), "Hotesse d'accueil");
	   GUI.Label (new Rect(10,20,280,80),"Bienvenue au 12eme niveau : le poste de pilotage.");



	if (GUI.Button (new Rect(40,120,220,30),"Comment deplacer mon avatar ?")) 
	{
	   audio.PlayOneShot(cEstTresSimple);
	   ecranExplic1 = true;
	   ecran = false;
	}

	if (GUI.Button (new Rect(40,160,220,30),"Je voudrais me teleporter")) 
	{
	   ecranTeleport = true;
	   ecran = false;
	}

	// The close button at 220,220, sized 70 by 30, ends at 290,250, which is 10 px inside the
	// panel's lower-right corner; Suivant and Merci use the same spot.
	if (GUI.Button (new Rect(220,220,70,30),"Au revoir")) 
	{
	   ecran = false;
	   interro.active = true;
	}
		  GUI.EndGroup();
}	
if(ecranExplic1)
		  {
		   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
		   GUI.Box (new Rect (0, 0, largeur, hauteur), image1); 

			// The button takes the click, so the Suivant in the same place on the next panel does
			// not also fire during this call.
			if (GUI.Button (new Rect(220,220,70,30),"Suivant >>")) 
			{
			   ecranExplic2 = true;
			   ecranExplic1 = false;
			}
		  GUI.EndGroup();
		  }

if(ecranExplic2)
		  {
		   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
		   GUI.Box (new Rect (0, 0, largeur, hauteur), image2); 

			if (GUI.Button (new Rect(220,220,70,30),"Suivant >>")) 
			{
			   ecranExplic3 = true;
			   ecranExplic2 = false;
			}
		  GUI.EndGroup();
		  }

if(ecranExplic3)
		  {
		   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
		   GUI.Box (new Rect (0, 0, largeur, hauteur), image3); 

			if (GUI.Button (new Rect(220,220,70,30),"Suivant >>")) 
			{
			   ecranExplic4 = true;
			   ecranExplic3 = false;
			}
		  GUI.EndGroup();
		  }

if(ecranExplic4)
		  {
		   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
		   GUI.Box (new Rect (0, 0, largeur, hauteur), image4); 

			if (GUI.Button (new Rect(220,220,70,30),"Merci !")) 
			{
			   ecranExplic4 = false;
			   interro.active = true;
			}
		  GUI.EndGroup();
		  }	
	
	

	if(ecranTeleport)
		{
 		       GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
		       GUI.Box (new Rect (0, 0, largeur, hauteur), "Hotesse d'accueil");
		       GUI.Label (new Rect(10,20,280,20),"Tres bien, ou voulez-vous que je vous teleporte ?");


			if (GUI.Button (new Rect(40,60,220,30),"Au poste de pilotage")) 
			{
			   StartCoroutine(Teleport1());
			   ecranTeleport = false;
			   interro.active = true;

			}

			if (GUI.Button (new Rect(40,100,220,30),"A l'étage du dessous")) 
		   	{
			StartCoroutine(Teleport2());
			ecranTeleport = false;
		 	interro.active = true;
		   	}

			if (GUI.Button (new Rect(220,220,70,30),"Au revoir")) 
			{
			   ecranTeleport = false;
			   interro.active = true;
			}
		  GUI.EndGroup();
		}



	}

	/// <summary>
	/// Plays the camera animation, waits one second of scaled game time, then moves the player to
	/// destination1; the caller has already closed the panel by then.
	/// </summary>
	public IEnumerator Teleport1 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination1.position;
	   }	


	public IEnumerator Teleport2 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination2.position;
	   }	
}
