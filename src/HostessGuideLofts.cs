/*
 * Puts a host's dialogue panel on screen after the player clicks this object. It offers a
 * four-image guide on moving the avatar, or a teleport to one of two points. State is kept in a
 * set of boolean flags. OnMouseDown resets them to the main menu, and OnGUI reads them on each
 * call, so the visible panel changes as the buttons rewrite them. Teleports start a coroutine that
 * plays the camera's animation, waits one second and then sets the player's position. While the
 * menu is open the interro object is deactivated, and every exit button reactivates it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HostessGuideLofts : MonoBehaviour
{
   private int largeur = 300;
   private int hauteur = 260;
   private int margeG = 10;
   private int margeH = 10;
   /// <summary>
   /// Only one flag is meant to be true at a time; OnMouseDown and the buttons keep it that way by
   /// clearing the old flag when they set a new one.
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
   /// Set once in Start; the teleport coroutines use it without a further lookup.
   /// </summary>
   private GameObject cam;
   public GameObject interro;

    public void Start () {
       cam = GameObject.FindWithTag("MainCamera");
	}


	/// <summary>
	/// The greeting plays on each click, even if a panel is already open.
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
	   // This is set on every OnGUI call while the menu shows, so interro stays hidden until a
	   // button ends the dialogue.
	   interro.active = false;
	   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
	   GUI.Box (new Rect (0, 0, largeur, hauteur), "Hotesse d'accueil");
	   // The 280 by 80 label wraps the long greeting above the first button at y 120.
	   GUI.Label (new Rect(10,20,280,80),"Bonjour voyageur! Je suis une hotesse d'accueil. Je peux vous aider a mieux comprendre comment diriger votre avatar, ou bien vous teleporter a un endroit de votre choix, desirez-vous quelque chose ?");



	// Plays the second voice clip and hands over to the first guide image.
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

			// All four image panels share this rect, and each click advances only one step.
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

// The last image ends the guide with Merci, which shows interro again instead of opening a further
// panel.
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


			// The coroutine keeps running after the flag is cleared, so the panel closes at once
			// and the move follows one second later.
			if (GUI.Button (new Rect(40,60,220,30),"Devant les lofts à louer")) 
			{
			   StartCoroutine(Teleport1());
			   ecranTeleport = false;
			   interro.active = true;

			}

			if (GUI.Button (new Rect(40,100,220,30),"Devant la grotte aux fées")) 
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
	/// The camera animation and the one-second wait come before the move, so the jump happens while
	/// the animation plays.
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
