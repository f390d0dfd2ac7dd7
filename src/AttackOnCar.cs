using UnityEngine;

/// <summary>
/// The rocket's hit on the car: RocketLauncher shows the spark first, then fails the level.
/// </summary>
public class AttackOnCar : MonoBehaviour {

	public GameObject spark;

	public void sparkFunction()
	{
		spark.SetActive (true);
	}

	public void fail()
	{
		// LevelFailfun shows the attack-on-car panel while this flag is set.
		Hit_Normal.attackoncar = true;
		GameObject.Find ("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun ();
	}
}
