/*
 * Highlights the object in white while the pointer is over it, playing a sound and the interro
 * animation and showing the mouse object; leaving restores the colour that Start saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HoverHighlight : MonoBehaviour
{
    public Color initialColor;
    public GameObject interro;
    public GameObject mouse;
    public AudioClip clickme;
    
    public virtual void  Start ()
    {
        initialColor = renderer.material.color;
    }
    
    public virtual void  OnMouseEnter ()
    {
        renderer.material.color = Color.white;
        interro.animation.Play();
        audio.PlayOneShot(clickme);
        mouse.active = true;
    
    }
    
    /// <summary>
    /// Unity runs this exit handler as a coroutine: the interro animation is stopped, replayed for
    /// about 0.01 s, then stopped again.
    /// </summary>
    public virtual IEnumerator  OnMouseExit ()
    {
        renderer.material.color = initialColor;
        mouse.active = false;
        interro.animation.Stop();
        yield return new WaitForSeconds(0.01f);
        interro.animation.Play();
        yield return new WaitForSeconds(0.01f);
        interro.animation.Stop();
    }
    
    public virtual void  Main (){}
}
