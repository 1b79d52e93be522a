using System;

[Serializable]
public class ESSAISPERF : UnityEngine.MonoBehaviour
{
	public virtual void doInvisable()
	{
		this.setVisible(gameObject, false);
	}

	public virtual void doVisable()
	{
		this.setVisible(gameObject, true);
	}

	/// <summary>
	/// Toggles the renderers of all descendants but not parent itself; objects stay active,
	/// so their scripts and colliders keep running.
	/// </summary>
	private void setVisible(UnityEngine.GameObject parent, bool visible)
	{
		foreach (UnityEngine.Transform child in parent.transform)
		{
			this.setVisible(child.gameObject, visible);
			if (child.GetComponent<UnityEngine.Renderer>() != null)
			{
				child.GetComponent<UnityEngine.Renderer>().enabled = visible;
			}
		}
	}

	public virtual void Main()
	{
	}
}
