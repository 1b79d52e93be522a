/*
 * Turns the object 0.03 degrees about Y each frame, and switches itself off while no camera sees
 * its renderer.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudsRotator3 : MonoBehaviour
{
    public virtual void  Update ()
    {
        transform.Rotate(0, 0.03f, 0);
    }
    
    public virtual void  OnBecameVisible() {
        enabled = true;
    }
    
    public virtual void  OnBecameInvisible() {
        enabled = false;
    }
    
    public virtual void  Main (){}
}
