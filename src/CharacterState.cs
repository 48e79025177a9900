/*
 * Serializable enum of movement states, from standing still to jumping.
 */
using System;
using UnityEngine;

[Serializable]
public enum CharacterState
{
    Idle=0,
    Walking=1,
    Trotting=2,
    Running=3,
    Jumping=4
}
