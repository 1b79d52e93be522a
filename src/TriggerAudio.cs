/*
 * Fades this object's music in when a collider enters its trigger and out after one leaves,
 * driving the volume through the FadeIn and FadeOut animation clips.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TriggerAudio : MonoBehaviour
{
    public AudioClip Music;
    private bool dedans = false;

    /// <summary>
    /// Playback starts at load with whatever volume the AudioSource has.
    /// </summary>
    public virtual void  Start ()
    {
        audio.clip = Music ;
        audio.Play();
    }

    public virtual IEnumerator  OnTriggerEnter (Collider other)
    {
        dedans = true;
        audio.Play();
    
        animation.Play("FadeIn");
        yield return new WaitForSeconds(3.5f);
        // Forces full volume once the 3.5 second fade-in should be over.
        audio.volume = 1;
    }
 
    /// <summary>
    /// Pauses only after the 3.5 second FadeOut has been heard, and not if something entered again.
    /// </summary>
    public virtual IEnumerator  OnTriggerExit (Collider other)
    {
        dedans = false;
        animation.Play("FadeOut");
        yield return new WaitForSeconds(3.5f);
        if (dedans) yield break;
        audio.volume = 0;
        audio.Pause();
    }
    
    public virtual void  Main (){}
}
