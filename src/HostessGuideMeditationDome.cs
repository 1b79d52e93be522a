/*
 * Lets the player click a host and get an on-screen dialogue. The dialogue either walks through
 * four guide images or teleports the player to one of two places. OnMouseDown plays a greeting,
 * opens the main menu and closes every other panel. OnGUI then draws the panels whose flags are
 * set and turns button clicks into flag changes. The teleport buttons start a coroutine that plays
 * the camera animation and moves the player one second later. The interro object is hidden while
 * the menu is drawn, and each closing button brings it back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HostessGuideMeditationDome : MonoBehaviour
{
   /// <summary>
   /// All panels use the same 300 by 260 group, so the button rects inside are relative to its
   /// top-left corner, placed at 10,10 on screen.
   /// </summary>
   private int largeur = 300;
   private int hauteur = 260;
   private int margeG = 10;
   private int margeH = 10;
   /// <summary>
   /// Main menu flag, set only by OnMouseDown.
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
   private GameObject cam;
   /// <summary>
   /// Toggled through active: turned off while the main menu shows and on again when a dialogue
   /// closes.
   /// </summary>
   public GameObject interro;

    public void Start () {
       cam = GameObject.FindWithTag("MainCamera");
	}


	/// <summary>
	/// Resetting the other flags stops an old guide or teleport panel from being drawn alongside
	/// the fresh menu.
	/// </summary>
	public void OnMouseDown()
	{
   		audio.PlayOneShot(bonjourVoyageur);
	   ecran = true;
	   ecranExplic1 = ecranExplic2 = ecranExplic3 = ecranExplic4 = ecranTeleport = false;
	}


	public void OnGUI()
	{
	  // These blocks are checked one after another on each OnGUI call, so a flag set by a button
	  // earlier in the call is already seen by the blocks below it.
	  if(ecran)
	  {
	   interro.active = false;
	   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
	   GUI.Box (new Rect (0, 0, largeur, hauteur), "Hotesse d'accueil");
	   GUI.Label (new Rect(10,20,280,80),"Bonjour voyageur! Je suis une hotesse d'accueil. Je peux vous aider a mieux comprendre comment diriger votre avatar, ou bien vous teleporter a un endroit de votre choix, desirez-vous quelque chose ?");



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

	// Closing from the menu restores interro, because the menu hid it on every draw.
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

			// Suivant only moves the chain forward; no button here steps back or closes early.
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

// Merci is the only way out of the guide, and it clears the last flag and shows interro.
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


			// Both destination buttons close the panel and restore interro right away; the move
			// itself waits inside the coroutine.
			if (GUI.Button (new Rect(40,60,220,30),"Dans la coupole de méditation")) 
			{
			   StartCoroutine(Teleport1());
			   ecranTeleport = false;
			   interro.active = true;

			}

			if (GUI.Button (new Rect(40,100,220,30),"Stars Temple")) 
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
	/// Needs cam, joueur and destination1 to be set; the move happens only after WaitForSeconds has
	/// passed in scaled time.
	/// </summary>
	public IEnumerator Teleport1 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination1.position;
	   }	


	/// <summary>
	/// Same steps as Teleport1, but the target is destination2.
	/// </summary>
	public IEnumerator Teleport2 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination2.position;
	   }	
}
