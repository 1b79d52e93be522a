using UnityEngine;

/// <summary>
/// Keeps the camera behind the player, looking at him, at a distance the mouse wheel zooms.
/// maxDistance only bounds that distance when the wheel moves.
/// </summary>
public class WowCamera_232 : MonoBehaviour {
    public float maxDistance = 20;

    private float distance = 5;
    private float minDistance = 1;
    private float zoomRate = 20;
    private Transform target;

    void Start () {
        target = GameObject.FindWithTag ("Player").transform;
    }

    void LateUpdate () {
        float zoom = Input.GetAxis ("Mouse ScrollWheel");
        if (zoom != 0) {
            distance = Mathf.Clamp (distance - zoom * zoomRate, minDistance, maxDistance);
        }
        transform.position = target.position - target.rotation * Vector3.forward * distance;
        transform.LookAt (target);
    }
}
