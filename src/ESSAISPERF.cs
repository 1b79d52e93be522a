using System;

[Serializable]
public class ESSAISPERF : UnityEngine.MonoBehaviour
{
	public ESSAISPERF()
	{
	}

	public virtual void doInvisable()
	{
		this.setVisible(gameObject, false);
	}

	public virtual void doVisable()
	{
		this.setVisible(gameObject, true);
	}

	/// <summary>
	/// Toggles the renderers of all descendants but not go_parent_fp itself; objects stay active,
	/// so their scripts and colliders keep running.
	/// </summary>
	private void setVisible(UnityEngine.GameObject go_parent_fp, bool b_visible_fp)
	{
		UnityEngine.GameObject go_tmp_lp = null;
		System.Collections.IEnumerator enumerator = go_parent_fp.transform.GetEnumerator();
		while (enumerator.MoveNext())
		{
			go_tmp_lp = ((UnityEngine.Transform)enumerator.Current).gameObject;
			this.setVisible(go_tmp_lp.gameObject, b_visible_fp);
			if (go_tmp_lp.GetComponent<UnityEngine.Renderer>() != null)
			{
				go_tmp_lp.GetComponent<UnityEngine.Renderer>().enabled = b_visible_fp;
			}
		}
	}

	public virtual void Main()
	{
	}
}
