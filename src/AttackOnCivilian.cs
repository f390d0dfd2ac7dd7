using UnityEngine;

/// <summary>
/// Sits on GameObject0. When civiliandeathBool is set, reaching the score threshold on Level5,
/// Level10a and Level15a fails the level instead of completing it.
/// </summary>
public class AttackOnCivilian : MonoBehaviour {

	public bool civiliandeathBool;
}
