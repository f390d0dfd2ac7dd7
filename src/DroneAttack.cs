using UnityEngine;

/// <summary>
/// A drone's attack, switched on by StartManagerLevelSix. While enabled it fires its drone bullet
/// every FireFunRate seconds, as EnemyAttack's fire loop does, until Gun.enemyDeathConform is set.
/// </summary>
public class DroneAttack : MonoBehaviour {

	public GameObject Bullets;
	public Transform fireposition;
	public float FireFunRate = 1.5f;

	void Start () {
		Invoke ("fire", FireFunRate);
	}

	public void fire()
	{
		if (enabled && !Gun.enemyDeathConform)
		{
			Instantiate (Bullets, fireposition.position, fireposition.rotation);
			Invoke ("fire", FireFunRate);
		}
	}
}
