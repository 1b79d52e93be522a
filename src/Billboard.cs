using System;
using UnityEngine;

/// <summary>
/// Keeps this object turned toward cible by re-aiming every frame.
/// </summary>
[Serializable]
public class Billboard : MonoBehaviour
{
    public Transform cible;
    
    // Update is called once per frame
    public virtual void  Update ()
    {
        // Runs each frame, so facing follows both objects as they move.
        transform.LookAt(cible);
    }
    public virtual void  Main (){}
}
