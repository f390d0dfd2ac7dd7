using UnityEngine;

/// <summary>
/// The car's hit target. attackoncar is static, so one flag says the car was attacked; UserInterface
/// clears it on Start and after showing the attack-on-car panel.
/// </summary>
public class Hit_Normal : AS_BulletHiter {

	public static bool attackoncar;
}
