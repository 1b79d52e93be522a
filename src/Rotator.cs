using System;

[Serializable]
public class Rotator : UnityEngine.MonoBehaviour
{
	public float rotationAmount = 5f;

	public Rotator()
	{
	}

	/// <summary>
	/// Turns by rotationAmount degrees per frame, so spin speed follows frame rate.
	/// </summary>
	public virtual void Update()
	{
		transform.Rotate(new UnityEngine.Vector3((float)0, rotationAmount, (float)0));
	}

	public virtual void Main()
	{
	}
}
