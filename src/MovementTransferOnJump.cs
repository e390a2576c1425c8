/*
 * Four jump movement-transfer modes; None takes the implicit value zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public enum MovementTransferOnJump
{
    None,
    InitTransfer = 1,
    PermaTransfer = 2,
    PermaLocked = 3
}
