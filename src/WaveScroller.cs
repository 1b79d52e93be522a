/*
 * Each frame drifts the renderer material's _WaveAndDistance vector, raising x and lowering y by
 * random amounts scaled by w.
 */
using System;

[Serializable]
public class WaveScroller : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Vector4 waveAndDistance =  GetComponent<UnityEngine.Renderer>().material.GetVector("_WaveAndDistance");
		float wcount = waveAndDistance.w;
		// x and y take separate random draws; at a 0.02 s frame and w = 5, each step is at most
		// 0.01.
		waveAndDistance.x = waveAndDistance.x + UnityEngine.Time.deltaTime * 0.1f * wcount *  UnityEngine.Random.value;
		waveAndDistance.y = waveAndDistance.y - UnityEngine.Time.deltaTime * 0.1f * wcount * UnityEngine.Random.value;
		GetComponent<UnityEngine.Renderer>().material.SetVector("_WaveAndDistance", waveAndDistance);
	}

	public virtual void Main()
	{
	}
}
