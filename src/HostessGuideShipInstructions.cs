/*
 * Shows a host's instruction text when the player clicks the object. OnMouseDown plays a greeting
 * and sets ecran. OnGUI then draws the text with one close button that hides the panel and shows
 * interro again. OnGUI also draws the image guide chain and a teleport panel whenever their flags
 * are true; in this class only the buttons inside those panels change those flags. The two
 * coroutines play the camera animation and then move the player.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HostessGuideShipInstructions : MonoBehaviour
{
   /// <summary>
   /// The 300 by 260 panel size that every group and box below uses.
   /// </summary>
   private int largeur = 300;
   private int hauteur = 260;
   private int margeG = 10;
   private int margeH = 10;
   /// <summary>
   /// ecran is the only flag that OnMouseDown sets; the others keep whatever values they hold.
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
   public GameObject interro;

    public void Start () {
       cam = GameObject.FindWithTag("MainCamera");
	}


	/// <summary>
	/// Needs a collider on this object, and the AudioSource read through audio to play the
	/// greeting.
	/// </summary>
	public void OnMouseDown()
	{
   		audio.PlayOneShot(bonjourVoyageur);
	   ecran = true;
	}


	public void OnGUI()
	{
	  if(ecran)
	  {
	   // Hidden on every draw of the instruction panel, so it comes back only through the close
	   // button.
	   interro.active = false;
	   GUI.BeginGroup (new Rect (margeG, margeH, largeur, hauteur));
	   GUI.Box (new Rect (0, 0, largeur, hauteur), "Hotesse d'accueil");
	   // This label is 100 high, taller than the 80 used by the other hosts, to fit the longer
	   // instruction text.
	   GUI.Label (new Rect(10,20,280,100),"Bonjour ! Pour vous transférer sur le lieu que vous avez choisi, entrez dans le vaisseau, prenez la place du pilote en cliquant sur le siège et dirigez le vaisseau vers la porte de transfert lumineuse bleue qui se trouve en face de l'appareil. ?");




	// This is the only button on the instruction panel; it closes the panel and restores interro.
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

			// Each image panel clears its own flag and sets the next, from image1 through image4.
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

			// Clearing ecranExplic4 ends the image chain and shows interro again.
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


			if (GUI.Button (new Rect(40,60,220,30),"Devant les lofts à louer")) 
			{
			   StartCoroutine(Teleport1());
			   ecranTeleport = false;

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
	/// Plays the camera animation, waits one second, then places the player at destination1.
	/// </summary>
	public IEnumerator Teleport1 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination1.position;
	   }	


	/// <summary>
	/// Same steps, ending at destination2.
	/// </summary>
	public IEnumerator Teleport2 ()
	   {
	     cam.animation.Play();
	     yield return new WaitForSeconds (1);
	     joueur.transform.position = destination2.position;
	   }	
}
