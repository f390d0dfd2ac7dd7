/*
 * Collects every Tyre-tagged object once at Start and turns each by -4 degrees about X on every
 * physics step.
 */
using UnityEngine;

public class MenuTyre : MonoBehaviour {

	public GameObject[] tyregm;
	public int j;

	void Start () {
            
     // Objects tagged later are not in this array and do not turn.
     tyregm=GameObject.FindGameObjectsWithTag("Tyre");
	}
	
	void FixedUpdate () {

		for (int i=0; i<tyregm.Length; i++)
		{
			tyregm[i].transform.Rotate(-4,0,0);
		}
	}
}
