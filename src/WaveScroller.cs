using System;

[Serializable]
public class WaveScroller : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Vector4 position =  GetComponent<UnityEngine.Renderer>().material.GetVector("_WaveAndDistance");
		float wcount = position.w;
		// w scales the drift speed: at w = 2 and a 0.02 s frame, x gains at most 0.004 and y loses
		// up to as much.
		position.x = position.x + UnityEngine.Time.deltaTime * 0.1f * wcount *  UnityEngine.Random.value;
		position.y = position.y - UnityEngine.Time.deltaTime * 0.1f * wcount * UnityEngine.Random.value;
		GetComponent<UnityEngine.Renderer>().material.SetVector("_WaveAndDistance", position);
	}

	public virtual void Main()
	{
	}
}
