/*
 * Moves the Player-tagged object to destination after the main camera's animation has played for
 * one second, starting either from a trigger contact or from a mouse click, as EnterWithMouse
 * chooses. Passenger-tagged objects only cause the camera animation to play.
 */
using UnityEngine;
using System.Collections;

public class OnMouseTeleport : MonoBehaviour {

    public Transform destination;
    public bool EnterWithMouse = false;
    private GameObject cam;
    private GameObject flyship;
    private GameObject player;
    private void Awake () {
    }
    void Start () {
        cam = GameObject.FindWithTag ("MainCamera");
        flyship = GameObject.FindWithTag ("Vessel");
        player = GameObject.FindWithTag ("Player");
    }
    void Update () {
    }
    /// <summary>
    /// As a coroutine, the move happens one second after contact, and only when the entering
    /// collider is tagged Player and a main camera was found.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other) {
        if (!EnterWithMouse) {
            if (other.CompareTag("Player") && cam) {
                cam.animation.Play();
                yield return new WaitForSeconds (1);
                other.transform.position = destination.transform.position;
                yield return new WaitForSeconds(0.05f );
            }
            if (other.CompareTag("passenger") && cam) {
                cam.animation.Play();
            }
        }
    }
    /// <summary>
    /// This path moves the object found at Start, not the clicked one, and skips the move when no
    /// camera exists.
    /// </summary>
    IEnumerator OnMouseDown() {
        if(EnterWithMouse) {
            // pour eviter d'avoir a mettre les destinations a la bonne place tout le temps
            // je remets le localPlayer a pied, a la destination actuelle. De toutes facons le vaisseau
            // est a cote de lui
            
            Debug.Log ("c'est avec le click de la souris que je m'active! ");

            if (cam) {
                cam.animation.Play();
                yield return new WaitForSeconds (1);
                player.transform.position = destination.transform.position;
                yield return new WaitForSeconds(0.05f );
            }
            // The camera animation is restarted once for each passenger found.
            GameObject[] passengers = GameObject.FindGameObjectsWithTag("passenger");
            foreach (GameObject passenger in passengers) {
                if (cam) {
                    cam.animation.Play();
                }
            }
        }
    }
}
