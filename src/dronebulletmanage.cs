/*
 * Drone bullet. If an object named Player exists, Start pushes it toward the object named Point
 * with a z offset that cycles across bullets, and schedules its removal after 2 seconds. On
 * hitting Player while Gun.enemyDeathConform is false, it takes a per-level amount from the static
 * UserInterface.healthOfPlayer and raises DisableBlood.blood, unless an object tagged myActionCam
 * exists. Below 1 health it sets dronebulletkilled, spawns sparkbullet and asks the UserInterface
 * to fail the level unless it is complete. Any collision destroys it.
 */
using UnityEngine;

public class dronebulletmanage : MonoBehaviour {

	public  static bool dronebulletkilled = false;
	public GameObject sparkbullet;
	public float projectileSpeed=100f;
	/// <summary>
	/// Static, so every drone bullet shares and advances this one counter; starting at -1 makes the
	/// first bullet's offset 0.
	/// </summary>
	public static float anglechange = -1;
	public float a_c_val_l = 1;
	public float a_c_val_r = -1;

	void Start () {
		if(GameObject.Find("Player")){
			// With the defaults the offsets cycle 0, 1, -1: -1 becomes 0; 0 becomes 1 and stays
			// a_c_val_l; 1 becomes 2 and is replaced by a_c_val_r, -1, which the next bullet
			// raises to 0 again.
			anglechange++;
			if (anglechange > 2) {
				anglechange = 0;
				
			}
			if (anglechange == 0) {
				anglechange = 0;
			} if (anglechange == 1) {
				anglechange = a_c_val_l;
			} if (anglechange ==2 ) {
				anglechange = a_c_val_r;
				
			}
			
			Vector3 fromPosition=GameObject.Find ("Point").transform.position;
			
			// The offset shifts this bullet's own z, so the aim line to Point tilts slightly for
			// each bullet in the cycle.
			Vector3 toPosition=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,gameObject.transform.position.z+anglechange);
			
			Vector3 vectorFromToPosition=fromPosition-toPosition;
			
			// The push grows with distance; Point 10 units away at speed 100 gives a force of
			// magnitude 1000.
			gameObject.GetComponent<Rigidbody>().AddForce(vectorFromToPosition*projectileSpeed);
			
			Destroy(gameObject,2);
			
		}

		
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name == "Player"){

			if(!Gun.enemyDeathConform){
				// While an action camera exists no damage is taken, but the health check below
				// still runs.
				if(GameObject.FindGameObjectWithTag("myActionCam")==null){
									
				// Each listed level has its own damage of 1 to 3; any other level deals none.
				if (Application.loadedLevelName.Equals ("Level1")) {
					UserInterface.healthOfPlayer -= 3;
					DisableBlood.blood = true;
					
				}
				if (Application.loadedLevelName.Equals ("Level2")) {
					UserInterface.healthOfPlayer -= 1;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level3")) {
					UserInterface.healthOfPlayer -= 1;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level4")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level5")) {
					UserInterface.healthOfPlayer -= 3;
					DisableBlood.blood = true;
				}

				if (Application.loadedLevelName.Equals ("Level10a")) {
					UserInterface.healthOfPlayer -= 1;
					DisableBlood.blood = true;
				}
				
				if (Application.loadedLevelName.Equals ("Level15a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
				}

				
				if (Application.loadedLevelName.Equals ("Level6a")) {
					UserInterface.healthOfPlayer -= 3;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level11a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
					
				}
				if (Application.loadedLevelName.Equals ("Level7a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level12a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
					
				}
				
				if (Application.loadedLevelName.Equals ("Level8a")) {
					UserInterface.healthOfPlayer -= 1;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level13a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
					
				}
				if (Application.loadedLevelName.Equals ("Level9a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
				}
				if (Application.loadedLevelName.Equals ("Level14a")) {
					UserInterface.healthOfPlayer -= 2;
					DisableBlood.blood = true;
					
				}
				}
				
				// dronebulletkilled is static, so it stays set for other scripts to read after
				// this bullet is destroyed.
				if (UserInterface.healthOfPlayer < 1) {
					dronebulletkilled=true; Instantiate (sparkbullet, gameObject.transform.position, Quaternion.identity);
					
					if (!UserInterface.levelCompBool) {
						GameObject.Find ("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun ();
						
					}
				}
			}

			Destroy(gameObject);
		}
		// Any collision, with the player or anything else, removes the bullet.
		Destroy(gameObject);


	}
}
