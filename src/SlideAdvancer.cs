/*
 * Clicking this object's collider activates diapoNext, then deactivates this object.
 */
using System;

[Serializable]
public class SlideAdvancer : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject diapoNext;

	public virtual void OnMouseDown()
	{
		diapoNext.SetActive(true);
		gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
