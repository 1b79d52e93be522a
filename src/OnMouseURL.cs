/*
 * Opens URL_ToOpen when the Player enters the trigger or when the object is clicked, as
 * EnterWithMouse chooses.
 */
using UnityEngine;

public class OnMouseURL : MonoBehaviour {

    public string URL_ToOpen = string.Empty;
    public bool EnterWithMouse = false;
    
    private GameObject player;

    void Start () {
        player = GameObject.FindWithTag ("Player");
    }

    void OnTriggerEnter(Collider other) {
        if (!EnterWithMouse) {
            if (other.CompareTag("Player")) {
                Application.OpenURL(URL_ToOpen);
            }
        }
    }
    void OnMouseDown() {
        if(EnterWithMouse) {
            Application.OpenURL(URL_ToOpen);

        }
    }
}
