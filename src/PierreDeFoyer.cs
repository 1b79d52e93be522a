/*
 * Draws a Home button that plays the camera animation and, after one second, moves this object to
 * a home point. While StaticSwitches.switchGUI is set, the button raises an alert text box
 * instead. ExecuteInEditMode makes OnGUI run in the editor too.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode ()]
public class PierreDeFoyer : MonoBehaviour {
    public GameObject homePoint;
    public GameObject GM_HomePoint;
    public GUISkin gSkin;
    public int guiDepth;
    private GameObject cam;
    private string alert05 = "To go home, please click first the \"offSeat\" button !";
	// Use this for initialization
	void Start () {
        cam = GameObject.FindWithTag ("MainCamera");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI () {
        GUI.depth = guiDepth;
        GUI.skin = gSkin;
        GUI.contentColor = Color.blue;
        if (StaticSwitches.display) {
            if (GUI.Button(new Rect(Screen.width - 50, Screen.height - 50, 47, 43), "Home")){
                // A set switchGUI blocks travel home and raises the shared alert flag.
                if (!StaticSwitches.switchGUI) {
                    StartCoroutine(GoHome());
                } else {
                    StaticSwitches.alert = true;
                }
            }
        }
        // The alert shows only while both flags are set; once switchGUI clears, the alert flag is
        // reset too.
        if (StaticSwitches.alert && StaticSwitches.switchGUI) {
            GUI.contentColor = Color.yellow;
            alert05 = GUI.TextField(new Rect(Screen.width/2 - 160, Screen.height/2 - 100, 320, 100), alert05);
        } else {
            StaticSwitches.alert = false;
        }
    }
    IEnumerator GoHome()
    {
            if (cam) {
                cam.animation.Play();
                yield return new WaitForSeconds (1);
			// When levelCode equals this string, GM_HomePoint is used in place of homePoint.
			if ( StaticSwitches.levelCode == "111111"){
				transform.position = GM_HomePoint.transform.position;
			} else {
				transform.position = homePoint.transform.position;
			}
                yield return new WaitForSeconds(0.05f );
            } else {
                print (" Player ne trouve pas la camera");
            }
    }
}
