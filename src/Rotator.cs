/*
 * Spins the object about its local Y axis by rotationAmount degrees each frame.
 */
using System;

[Serializable]
public class Rotator : UnityEngine.MonoBehaviour
{
	public float rotationAmount = 5f;

	public virtual void Update()
	{
		transform.Rotate(new UnityEngine.Vector3(0, rotationAmount, 0));
	}

	public virtual void Main()
	{
	}
}
