using UnityEngine;

/// <summary>
/// The end of the target's escape route. A Soldier-tagged enemy within 1.4 units has escaped:
/// the level fails with the target-escaped panel, as Mission3Fail does for the boss.
/// </summary>
public class EndPoint : MonoBehaviour {

	public static bool enemyescape;

	void Start () {
		// Static, so it is reset each time the scene starts.
		enemyescape = false;
	}

	void Update () {
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag ("Soldier"))
		{
			if (Vector3.Distance (gameObject.transform.position, enemy.transform.position) < 1.4f)
			{
				enemyescape = true;
				GameObject.Find ("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun ();
			}
		}
	}
}
