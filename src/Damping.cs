/*
 * Only stores DampingFactor, default 1, as an editable setting; nothing here reads it.
 */
using System;
using UnityEngine;

[Serializable]
public class Damping : MonoBehaviour
{
    public float DampingFactor = 1;

    public virtual void  Main (){}
}
