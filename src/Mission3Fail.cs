/*
 * Fails the mission when an object named Boss comes within 1.4 units of this object, setting the
 * static bossescape flag and calling LevelFailDelayFun on the UserInterface.
 */
using UnityEngine;

public class Mission3Fail : MonoBehaviour {
	
	public UserInterface ui;
	public static bool bossescape;
	public void start1()
	{
		if(GameObject.Find("User Interface") != null)
		{
			ui = GameObject.Find ("User Interface").GetComponent<UserInterface> ();

		}
	}
	void Start () {
	
		bossescape = false;
		// ui stays unset until start1 runs two seconds in and finds the "User Interface" object.
		Invoke("start1",2);
	}
	
	// Update is called once per frame
	void Update () {

		if(GameObject.Find("Boss")!=null)
		{
			if(Vector3.Distance(gameObject.transform.position,GameObject.Find("Boss").transform.position)<1.4f)
			{
				bossescape=true;
				ui.LevelFailDelayFun();

			}
		}
	
	}
}
