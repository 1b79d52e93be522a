/*
 * Runs an in-world guide. Clicking this object's collider calls OnMouseDown, which plays a
 * greeting clip and shows the main panel. OnGUI draws every panel whose boolean flag is set, and
 * its buttons flip those flags to move between the main panel, a four-image explanation sequence
 * and a teleport menu. A teleport choice starts a coroutine that plays the camera animation, waits
 * one second and moves joueur, using the cam found in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CulturalSpaceLevelGuide : MonoBehaviour
{
		/// <summary>
		/// Every panel shares this geometry: a 300 by 260 group at (10, 10). The 70 by 30 button at
		/// (220, 220) ends at (290, 250), inside it.
		/// </summary>
		private int largeur = 300;
		private int hauteur = 260;
		private int margeG = 10;
		private int margeH = 10;

		private bool ecran= false;

		private bool ecranExplic1= false;
		private bool ecranExplic2= false;
		private bool ecranExplic3= false;
		private bool ecranExplic4= false;
		private bool ecranTeleport= false;

		private bool e1=false;
		private bool e2=false;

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
		
		public virtual void Start()
		{
				cam = (GameObject)GameObject.FindWithTag("MainCamera");
		}
		
		public virtual void OnMouseDown()
		{
				audio.PlayOneShot(bonjourVoyageur);
				ecran = true;
				// Clearing the other flags makes a click in mid-sequence restart at the main panel
				// rather than show two panels.
				ecranExplic1 = ecranExplic2 = ecranExplic3 = ecranExplic4 = ecranTeleport = false;
		}
		
		public virtual void OnGUI()
		{
				// The checks are plain ifs, so a flag set by a button here is drawn further down
				// in the same OnGUI pass.
				if (ecran) {
						// Hidden while the main panel shows; each closing button turns it back on.
						interro.active = false;
						GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
						GUI.Box(new Rect(0,0, largeur, hauteur), "Hotesse d'accueil");
						GUI.Label(new Rect(10, 20, 280, 80), "Bienvenue au 9eme niveau : l'espace culturel. Vous y trouverez la biliotheque, l'institut, la salle des conférences");
						if (GUI.Button(new Rect(40, 120, 220, 30), "Comment deplacer mon avatar ?")){
								audio.PlayOneShot(cEstTresSimple);
								ecranExplic1 = true;
								ecran =false;
						}
						if (GUI.Button(new Rect(40, 160, 220, 30), "Je voudrais me teleporter")){
								ecranTeleport = true;
								ecran =false;
						}
						if (GUI.Button(new Rect(220, 220, 70, 30), "Au revoir")){
								ecran = false;
								interro.active = true;
						}
						GUI.EndGroup ();
				}
						// Each Suivant button clears its own flag and sets the next, so the four
						// images show one at a time.
						if (ecranExplic1) {
								GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
								GUI.Box(new Rect(0,0, largeur, hauteur), image1);
								if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>")){
										ecranExplic2 = true;
										ecranExplic1 = false;
								}
								GUI.EndGroup ();
						}
						if (ecranExplic2) {
							GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
							GUI.Box(new Rect(0,0, largeur, hauteur), image2);
							if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>")){
									ecranExplic3 = true;
									ecranExplic2 = false;
							}
							GUI.EndGroup ();
						}
						if (ecranExplic3) {
							GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
							GUI.Box(new Rect(0,0, largeur, hauteur), image3);
							if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>")){
									ecranExplic4 = true;
									ecranExplic3 = false;
							}
							GUI.EndGroup ();
						}
						if (ecranExplic4) {
							GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
							GUI.Box(new Rect(0,0, largeur, hauteur), image4);
							if (GUI.Button(new Rect(220, 220, 70, 30), "Merci !")){
								ecranExplic4 = false;
								interro.active = true;
							}
							GUI.EndGroup ();
						}
			if (ecranTeleport) {
				GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
				GUI.Box(new Rect(0,0, largeur, hauteur), "Hotesse d'accueil");
				GUI.Label(new Rect(10, 20, 280, 20), "Tres bien, ou voulez-vous que je vous teleporte ?");
				if (GUI.Button(new Rect(40, 60, 220, 30), "L'institut")){
					// The menu closes at once; the player moves a second later, when the coroutine
					// resumes.
					StartCoroutine(Teleport1());
					ecranTeleport= false;
					interro.active = true;
				}
				if (GUI.Button(new Rect(40, 100, 220, 30), "Salle de conferences")){
					StartCoroutine(Teleport2());
					ecranTeleport= false;
					interro.active = true;
				}
				if (GUI.Button(new Rect(220, 220, 70, 30), "Au revoir")){
					ecranTeleport= false;
					interro.active = true;
				}
				GUI.EndGroup ();
			}
		}
			public IEnumerator Teleport1(){
				// Plays the camera's default animation clip; the wait below is one second of
				// scaled game time.
				cam.animation.Play();
				yield return new WaitForSeconds(1);
				// The destination's position is read after the wait, so a target that moved during
				// that second is followed.
				joueur.transform.position = destination1.position;
			}

			public IEnumerator Teleport2(){
				cam.animation.Play();
				yield return new WaitForSeconds(1);
				joueur.transform.position = destination2.position;
			}
}
