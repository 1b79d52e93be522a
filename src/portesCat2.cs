/*
 * Opens and closes a door object with its own animation clips and sound as colliders enter or
 * leave this trigger. Each of the thirteen classes counts the colliders inside. Every entry
 * replays the opening clip and the door's sound, and only the exit that brings the count to zero
 * or below plays the closing clip. The classes differ only in their clip names: the first has no
 * suffix, and the others are suffixed 01 to 12.
 */
using System;
using UnityEngine;

[Serializable]
public class Ouverture_Porte : MonoBehaviour
{
    public GameObject porte;
    /// <summary>
    /// Count of colliders in the trigger. For example, two enter (2), one leaves (1, the door stays
    /// open), and the other leaves (0, the door closes).
    /// </summary>
    private int dedans = 0;

    /// <summary>
    /// Every entry calls Play on the ouverture clip and on the door's AudioSource, even while the
    /// door is already open.
    /// </summary>
    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        // Pre-decrement: the count drops first, and the door stays open while any collider is
        // still counted.
        if (--dedans > 0) return;
        porte.animation.Play("fermeture");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Same counting as Ouverture_Porte, for a door whose clips are ouverture01 and fermeture01.
/// </summary>
[Serializable]
public class Ouverture_Porte01 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture01");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        // An exit with no recorded entry drops the count below zero, and this still closes the
        // door.
        if (--dedans > 0) return;
        porte.animation.Play("fermeture01");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Clips ouverture02 and fermeture02; the counting matches the other door classes in this file.
/// </summary>
[Serializable]
public class Ouverture_Porte02 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture02");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture02");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Drives porte with ouverture03 and fermeture03, counting colliders as Ouverture_Porte does.
/// </summary>
[Serializable]
public class Ouverture_Porte03 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture03");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture03");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Same trigger counting; porte needs an Animation holding ouverture04 and fermeture04, plus an
/// AudioSource.
/// </summary>
[Serializable]
public class Ouverture_Porte04 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture04");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture04");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Counts colliders like the other classes and plays ouverture05 or fermeture05 on porte.
/// </summary>
[Serializable]
public class Ouverture_Porte05 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture05");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture05");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Opens porte with ouverture06 on each entry and closes it with fermeture06 when the count
/// empties.
/// </summary>
[Serializable]
public class Ouverture_Porte06 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture06");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture06");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Same logic with clips ouverture07 and fermeture07; the sound plays on both opening and closing.
/// </summary>
[Serializable]
public class Ouverture_Porte07 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture07");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture07");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Counts colliders in this trigger and plays ouverture08 or fermeture08 on porte accordingly.
/// </summary>
[Serializable]
public class Ouverture_Porte08 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture08");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture08");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Uses clips ouverture09 and fermeture09; the closing clip waits until the last counted collider
/// has left.
/// </summary>
[Serializable]
public class Ouverture_Porte09 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture09");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture09");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Same counting for the door using ouverture10 and fermeture10 on porte.
/// </summary>
[Serializable]
public class Ouverture_Porte10 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture10");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture10");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Plays ouverture11 on every entry and fermeture11 only once the count reaches zero or below.
/// </summary>
[Serializable]
public class Ouverture_Porte11 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture11");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture11");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}

/// <summary>
/// Clips ouverture12 and fermeture12; the counting and sound match every other door class here.
/// </summary>
[Serializable]
public class Ouverture_Porte12 : MonoBehaviour
{
    public GameObject porte;
    private int dedans = 0;

    public virtual void  OnTriggerEnter (Collider other)
    {
        dedans++;
        porte.animation.Play("ouverture12");
        porte.audio.Play();
    }
    
    public virtual void  OnTriggerExit (Collider other)
    {
        if (--dedans > 0) return;
        porte.animation.Play("fermeture12");
        porte.audio.Play();
    }
    
    public virtual void  Main (){}
}
