/*
 * Alternates the attached Animation between the "Vole" flight clip and the "SeRepose" rest clip.
 * Start can apply a delayed rest and then a delayed takeoff, trigger contacts launch flight when
 * detection is on, and Update polls the shared flags each frame, replaying "Vole" while Loop is
 * set and starting the timed routines. Each routine that Update launches first clears the flag
 * that launched it (EnVol2, Porte, EnVol3 or Porte2), so it starts once rather than every frame.
 */
using System;

[Serializable]
public class PapillonAI : UnityEngine.MonoBehaviour
{
	public bool ModeDepartRetardateurSeRepose;

	public float AttenteEnSecondesAvantRepos = 1f;

	public bool ModeDepartRetardateurEnvol;

	public float AttenteEnSecondesAvantEnvol = 1f;

	public bool ModeCycle;

	public float TempsAuRepos = 5f;

	public float TempsEnVol = 10f;

	public bool AccelerateurRalentisseurAnimation;

	public float VitesseAnimation = 1f;

	public bool DetectionDePresenceEnvol;

	public bool TempsDeVolApresDetection;

	public float SecondesAvantRepos = 10f;

	private bool EnVol;

	/// <summary>
	/// Set false on takeoff so repeated OnTriggerStay calls do nothing until TempsAvantRepos2
	/// completes the landing.
	/// </summary>
	private bool CycleOK = true;

	private bool EnVol2 = true;

	private bool EnVol3 = true;

	private bool FinDeCycle;

	private bool Loop;

	private bool Porte;

	private bool Porte2;

	public virtual System.Collections.IEnumerator Start()
	{
		// Both delays run in sequence, so with the default values takeoff comes 1 + 1 = 2 s after
		// start.
		if (ModeDepartRetardateurSeRepose)
		{
			yield return new UnityEngine.WaitForSeconds(AttenteEnSecondesAvantRepos);
			Loop = false;
			GetComponent<UnityEngine.Animation>().Play("SeRepose");
			EnVol = false;
			CycleOK = true;
		}
		if (ModeDepartRetardateurEnvol)
		{
			yield return new UnityEngine.WaitForSeconds(AttenteEnSecondesAvantEnvol);
			GetComponent<UnityEngine.Animation>().Play("Vole");
			Loop = true;
			EnVol = true;
			CycleOK = false;
		}
		if (AccelerateurRalentisseurAnimation)
		{
			GetComponent<UnityEngine.Animation>()["Vole"].speed = VitesseAnimation;
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (DetectionDePresenceEnvol && CycleOK)
		{
			GetComponent<UnityEngine.Animation>().Play("Vole");
			Loop = true;
			EnVol = true;
			CycleOK = false;
		}
	}

	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (DetectionDePresenceEnvol && CycleOK)
		{
			GetComponent<UnityEngine.Animation>().Play("Vole");
			Loop = true;
			EnVol = true;
			CycleOK = false;
		}
	}

	public virtual void Update()
	{
		if (TempsDeVolApresDetection && EnVol && !CycleOK && EnVol2)
		{
			StartCoroutine(TempsAvantRepos1());
		}
		if (ModeCycle && EnVol3)
		{
			StartCoroutine(Cycle());
		}
		// Whenever Vole ends while Loop is set, it is restarted here, which is what keeps the
		// flight looping.
		if (Loop && EnVol && !GetComponent<UnityEngine.Animation>().IsPlaying("Vole"))
		{
			GetComponent<UnityEngine.Animation>().Play("Vole");
		}
		// Once TempsAvantRepos1 clears Loop, the last Vole play is left to finish before landing
		// begins.
		if (!Loop && EnVol && Porte && !GetComponent<UnityEngine.Animation>().IsPlaying("Vole"))
		{
			StartCoroutine(TempsAvantRepos2());
		}
		if (Loop && !EnVol3 && !GetComponent<UnityEngine.Animation>().IsPlaying("Vole"))
		{
			GetComponent<UnityEngine.Animation>().Play("Vole");
		}
		// When the cycle's flight time ends and the last Vole play finishes, Cycle2 reopens EnVol3
		// so the next frame starts a new Cycle.
		if (!Loop && !EnVol3 && Porte2 && !GetComponent<UnityEngine.Animation>().IsPlaying("Vole"))
		{
			Cycle2();
		}
	}

	public virtual System.Collections.IEnumerator TempsAvantRepos1()
	{
		EnVol2 = false;
		CycleOK = false;
		yield return new UnityEngine.WaitForSeconds(SecondesAvantRepos);
		Loop = false;
		Porte = true;
	}

	public virtual System.Collections.IEnumerator TempsAvantRepos2()
	{
		Porte = false;
		GetComponent<UnityEngine.Animation>().Play("SeRepose");
		yield return new UnityEngine.WaitForSeconds(0.6f);
		EnVol = false;
		CycleOK = true;
		// Restoring EnVol2 lets a later detection start another timed flight.
		EnVol2 = true;
	}

	public virtual System.Collections.IEnumerator Cycle()
	{
		EnVol3 = false;
		Loop = false;
		GetComponent<UnityEngine.Animation>().Play("SeRepose");
		yield return new UnityEngine.WaitForSeconds(TempsAuRepos);
		GetComponent<UnityEngine.Animation>().Play("Vole");
		Loop = true;
		yield return new UnityEngine.WaitForSeconds(TempsEnVol);
		Loop = false;
		Porte2 = true;
	}

	public virtual void Cycle2()
	{
		Porte2 = false;
		EnVol3 = true;
	}

	public virtual void Main()
	{
	}
}
