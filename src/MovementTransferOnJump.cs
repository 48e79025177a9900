/*
 * Serializable enum with four named options, valued zero through three.
 */
using System;
using UnityEngine;

[Serializable]
public enum MovementTransferOnJump
{
    None=0,
    InitTransfer=1,
    PermaTransfer=2,
    PermaLocked=3
}
