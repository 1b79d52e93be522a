/*
 * Lists five serializable movement states, from idle through running to jumping.
 */
using System;

[Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping
}
