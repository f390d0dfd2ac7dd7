using UnityEngine;

/// <summary>
/// The head's hit collider. It is a Hit_Body, so Hit_Head.civiliankillsound is the same static
/// flag that Hit_Body.CivilianShotFun sets.
/// </summary>
public class Hit_Head : Hit_Body {
}
