/*
 * Watches this object's distance to the scene object named Firstcamera each frame and, the first
 * time it falls under 2 units, schedules Loadlevel1, which calls startwriting on the menu
 * component held in obj1.
 */
using UnityEngine;

/// <summary>
/// Once this object comes within 2 units of Firstcamera, it calls menu.startwriting after a delay
/// that depends on menu.missionNumber.
/// </summary>
public class LoadLevel : MonoBehaviour {

	void Start () {
		
		levelbool  = false;
	
	obj1=obj1.GetComponent<menu>();
	
}
/// <summary>
/// Static, so it is shared by every LoadLevel; Start clears it and the first trigger sets it, which
/// blocks any further triggers.
/// </summary>
public static		bool		levelbool;

public		menu		obj1;


void Update ()
{
	if (levelbool==false &&Vector3.Distance(gameObject.transform.position,GameObject.Find("Firstcamera").transform.position)<2)
	{
		
		levelbool=true;
		
// Missions 2 to 4 fire at once, while 1 and 5 to 15 wait half a second; any other number schedules
// nothing.
if(menu.missionNumber==1){Invoke("Loadlevel1",0.5f);}

		if(menu.missionNumber==2){Invoke("Loadlevel1",0f);}
		if(menu.missionNumber==3){Invoke("Loadlevel1",0f);}
		if(menu.missionNumber==4){Invoke("Loadlevel1",0f);}
		
		if(menu.missionNumber==5){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==6){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==7){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==8){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==9){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==10){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==11){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==12){Invoke("Loadlevel1",0.5f);}
		
		if(menu.missionNumber==13){Invoke("Loadlevel1",0.5f);}
		
		if(menu.missionNumber==14){Invoke("Loadlevel1",0.5f);}
		if(menu.missionNumber==15){Invoke("Loadlevel1",0.5f);}
	}
	
}

public void Loadlevel1()
{
	obj1.startwriting();
}

}
