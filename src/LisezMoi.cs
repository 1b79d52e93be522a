/*
 * Component with no behaviour; its only method, Main, is empty.
 */
using System;

[Serializable]
public class LisezMoi : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
