/*
 * Opens a URL after a one-second camera animation, optionally moving the player to destination
 * first. EnterWithMouse chooses the trigger: walking into the collider, or clicking the object. In
 * the web player the URL is opened through a JavaScript window.open call, and elsewhere through
 * Application.OpenURL. Start must have found the camera and player by tag before either path runs.
 */
using UnityEngine;
using System.Collections;

public class OpenURL_ByMouseOrTrigger : MonoBehaviour
{

    public string URL_ToOpen = string.Empty;
    public bool EnterWithMouse = false;
    public Transform destination;
    private GameObject cam;

    private GameObject player;
    void Start()
    {
        cam = GameObject.FindWithTag("MainCamera");
        player = GameObject.FindWithTag("Player");
    }

    /// <summary>
    /// Unity runs this IEnumerator form of OnTriggerEnter as a coroutine, so the waits below pause
    /// only this handler. The URL is opened only for a collider tagged "Player"; a "passenger" only
    /// replays the camera animation.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if (!EnterWithMouse)
        {
            if (other.tag == "Player" && cam)
            {
                cam.animation.Play();
                yield return new WaitForSeconds(1);
                // destination is optional. When it is null, the player stays where it is but the
                // URL still opens.
                if (destination != null)
                {
                    other.transform.position = destination.transform.position;
                }
                // An empty string passes this check, so an empty URL is still opened.
                if (URL_ToOpen != null)
                {
                    if (Application.isWebPlayer)
                    {
                        // Backslashes are escaped before quotes, so the added quote escapes are
                        // not doubled. The URL then stays a single JavaScript string literal.
                        string extTab = "window.open('" + URL_ToOpen.Replace("\\", "\\\\").Replace("'", "\\'") + "')";
                        Application.ExternalEval(extTab);
                    }
                    else
                    {
                        Application.OpenURL(URL_ToOpen);
                    }

                }
                yield return new WaitForSeconds(0.05f);
            }
            if (other.CompareTag("passenger") && cam)
            {
                cam.animation.Play();
            }
        }
    }
    /// <summary>
    /// The URL is only opened when a MainCamera exists, because everything sits inside the cam
    /// check.
    /// </summary>
    IEnumerator OnMouseDown()
    {
        if (EnterWithMouse)
        {
            if (cam)
            {
                cam.animation.Play();
                yield return new WaitForSeconds(1);
                if (destination != null)
                {
                    // Unlike the trigger path, this moves the object found by the "Player" tag in
                    // Start, not a collider.
                    player.transform.position = destination.transform.position;
                }
                if (URL_ToOpen != null)
                {
                    if (Application.isWebPlayer)
                    {
                        string extTab = "window.open('" + URL_ToOpen.Replace("\\", "\\\\").Replace("'", "\\'") + "')";
                        Application.ExternalEval(extTab);
                    }
                    else
                    {
                        Application.OpenURL(URL_ToOpen);
                    }

                }
                yield return new WaitForSeconds(0.05f);
            }
            // Each passenger only replays the camera animation and is never moved. Without a
            // camera this loop does nothing.
            GameObject[] passengers = GameObject.FindGameObjectsWithTag("passenger");
            foreach (GameObject passenger in passengers)
            {
                if (cam)
                {
                    cam.animation.Play();
                }
            }
        }
    }
}
