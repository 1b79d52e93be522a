/*
 * Shows a receptionist's IMGUI panels. Clicking the object plays a greeting and opens a welcome
 * panel, and OnGUI draws each panel whose flag is set. The image panels form a chain: each button
 * clears its own flag and sets the next one. The teleport buttons start a coroutine that plays the
 * camera animation, then moves joueur after one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HostessDialogCoupole1 : MonoBehaviour
{
    /// <summary>
    /// Pixel size and top-left margin of the one rectangle that every panel shares: 300 by 260 at
    /// (10, 10).
    /// </summary>
    int largeur;
    int hauteur;
    int margeG;
    int margeH;
    /// <summary>
    /// Each flag keeps one panel open, and flags set together draw overlapping panels, with later
    /// checks on top.
    /// </summary>
    bool ecran;
    bool ecranExplic1;
    bool ecranExplic2;
    bool ecranExplic3;
    bool ecranExplic4;
    bool ecranTeleport;
    bool e1;
    bool e2;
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
    /// Found by tag in Start, so Start must have run before the teleport coroutines.
    /// </summary>
    GameObject cam;
    public GameObject interro;
    public HostessDialogCoupole1()
    {
        largeur = 300;
        hauteur = 260;
        margeG = 10;
        margeH = 10;
    }

    public virtual void  Start()
    {
        cam = GameObject.FindWithTag("MainCamera");
    }
    
    /// <summary>
    /// Needs a collider to receive the click and an AudioSource on this object for PlayOneShot.
    /// </summary>
    public virtual void  OnMouseDown()
    {

        audio.PlayOneShot(bonjourVoyageur);

        ecran = true;
    }
    
    /// <summary>
    /// OnGUI runs several times per frame, but GUI.Button returns true only on the event carrying
    /// the click, so each flag change happens once.
    /// </summary>
    public virtual void  OnGUI()
    {
        if (ecran)
        {
           interro.active = false;

            // Coordinates inside the group are relative to the panel, so (220, 220) is its
            // lower-right corner.
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), "Hotesse d'accueil");
            GUI.Label(new Rect(10, 20, 280, 80), "Bienvenue ! Pour accéder à la coupole numéro 1, il vous suffit de passer par le tunnel pour découvrir les présentations des produits et activités qui sont proposées à nos visiteurs.");

            if (GUI.Button(new Rect(220, 220, 70, 30), "Au revoir"))
            {
                ecran = false;
                interro.active = true;
            }
            GUI.EndGroup();
        }

        if (ecranExplic1)
        {
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), image1);
            // Panel 2 is tested later in the same call, so it is drawn at once.
            if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>"))
            {
                ecranExplic2 = true;
                ecranExplic1 = false;
            }
            GUI.EndGroup();
        }
        
        if (ecranExplic2)
        {
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), image2);
            if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>"))
            {
                ecranExplic3 = true;
                ecranExplic2 = false;
            }
            GUI.EndGroup();
        
        }

        if (ecranExplic3)
        {
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), image3);
            if (GUI.Button(new Rect(220, 220, 70, 30), "Suivant >>"))
            {
                ecranExplic4 = true;
                ecranExplic3 = false;
            }
            GUI.EndGroup();
        
        }

        if (ecranExplic4)
        {
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), image4);
            if (GUI.Button(new Rect(220, 220, 70, 30), "Merci !"))
            {
                ecranExplic4 = false;
                interro.active = true;
            }
            GUI.EndGroup();
        
        }

        //Ecran de choix pour teleportation

        if (ecranTeleport)
        {
            GUI.BeginGroup(new Rect(margeG, margeH, largeur, hauteur));
            GUI.Box(new Rect(0, 0, largeur, hauteur), "Hotesse d'accueil");
            GUI.Label(new Rect(10, 20, 280, 20), "Tres bien, ou voulez-vous que je vous teleporte ?");

            if (GUI.Button(new Rect(40, 60, 220, 30), "Devant les lofts à louer"))
            {
                // The flag is cleared at once, so the panel closes while the coroutine waits out
                // its second.
                StartCoroutine(Teleport1());
                ecranTeleport = false;
            }

            if (GUI.Button(new Rect(40, 100, 220, 30), "Devant la grotte aux fées"))
            {
                StartCoroutine(Teleport2());
                ecranTeleport = false;
                interro.active = true;
            }

            if (GUI.Button(new Rect(220, 220, 70, 30), "Au revoir"))
            {
                ecranTeleport = false;
                interro.active = true;
            }
            GUI.EndGroup();
        }
    }
    
    /// <summary>
    /// Plays the camera's default animation clip, waits one second of scaled game time, then places
    /// joueur at destination1; Teleport2 does the same with destination2.
    /// </summary>
    public virtual IEnumerator  Teleport1()
    {
        cam.animation.Play();
        yield return new WaitForSeconds(1);
        joueur.transform.position = destination1.position;
    
    }
    
    public virtual IEnumerator  Teleport2()
    {
        cam.animation.Play();
        yield return new WaitForSeconds(1);
        joueur.transform.position = destination2.position;

    }
    
    public virtual void  Main(){}
}
