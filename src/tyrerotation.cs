/*
 * Finds every object tagged RightTyre or LeftTyre once at Start, then spins them on each physics
 * step: the right ones by -8 degrees about X and the left ones by 8.
 */
using UnityEngine;

public class tyrerotation : MonoBehaviour {

	public GameObject[] tyregmRight;
	public GameObject[] tyregmLeft;
	
	public int j;
	
	public static  bool tyrestop=false;



	void Start () {
	
		tyregmRight=GameObject.FindGameObjectsWithTag("RightTyre");
		tyregmLeft=GameObject.FindGameObjectsWithTag("LeftTyre");

	}
	
	void FixedUpdate () {
		
		{
			for(int i=0;i<tyregmRight.Length;i++)
			{
				tyregmRight[i].transform.Rotate(-8,0,0);
			}
			for(int i=0;i<tyregmLeft.Length;i++)
			{
				tyregmLeft[i].transform.Rotate(8,0,0);
			}
		}
	}
}
