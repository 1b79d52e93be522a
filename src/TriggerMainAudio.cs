/*
 * Fades this object's music in when a collider enters its trigger and out after one leaves, using
 * the FadeIn and FadeOut animation clips on this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TriggerMainAudio : MonoBehaviour
{
    public AudioClip Music;
    private bool dedans = false;

    public virtual void  Start ()
    {
        audio.clip = Music ;
        audio.Play();
    }

    public virtual IEnumerator  OnTriggerEnter (Collider other)
    {
        // dedans lets a pending OnTriggerExit see the re-entry and skip the pause.
        dedans = true;
        audio.Play();
    
        animation.Play("FadeIn");
        yield return new WaitForSeconds(1.95f);
        // Forces full volume after 1.95 seconds, whatever level the FadeIn clip left.
        audio.volume = 1;
    }

    /// <summary>
    /// The fade-out waits 5 seconds, then, unless something entered again, sets volume 0 and pauses
    /// playback.
    /// </summary>
    public virtual IEnumerator  OnTriggerExit (Collider other)
    {
        dedans = false;
        animation.Play("FadeOut");
        yield return new WaitForSeconds(5f);
        if (dedans) yield break;
        audio.volume = 0;
        audio.Pause();
    }
    
    public virtual void  Main (){}
}
