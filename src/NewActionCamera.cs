/*
 * Camera preset that overrides the bullet event hooks of AS_ActionPreset. On a shot the camera is
 * placed behind the bullet and watches it, detection events make it follow the bullet in slow
 * motion, and a hit switches it to the target. Each hook returns without calling base when
 * ActionCam is unset.
 */
using UnityEngine;

public class NewActionCamera : AS_ActionPreset {

	public override void Shoot (GameObject bullet)
	{
		if(!ActionCam)
			return;
		
		ActionCam.InAction = false;
		
		ActionCam.ObjectLookAt = bullet;
		ActionCam.ObjectFollowing = bullet;
		// Subtracting the unit-length forward vector puts the camera one unit behind the bullet.
		ActionCam.SetPosition (bullet.transform.position- bullet.transform.forward, false);
		base.Shoot (bullet);
	}
	
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam)
			return;
		
		// Skipped once the camera is already in action, so a later first detection does not
		// restart the follow.
		if (!ActionCam.InAction) {
			ActionCam.ObjectLookAt = bullet.gameObject;	
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.Follow = true;
			ActionCam.ActionBullet (10);
			ActionCam.SlowmotionNow (0.03f,10);
		}
		
		base.FirstDetected (bullet, target, point);
	}
	
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam)
			return;
		
		// Skipped after HitTarget is set, so the slower 0.015 slow motion applies only before the
		// hit.
		if (!ActionCam.HitTarget){
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;	
			ActionCam.ActionBullet (10);
			ActionCam.SlowmotionNow (0.015f,50);
			ActionCam.Follow = true;
		}
		
		
		base.TargetDetected (bullet, target, point);
	}
	
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam)
			return;

		ActionCam.Follow = false;
		// Follow is turned off and the camera now watches the target instead of the bullet.
		ActionCam.ObjectFollowing = target.gameObject;
		ActionCam.ActionBullet (5);
		ActionCam.Slowmotion (0.01f,5.2f);
		base.TargetHited (bullet, target, point);
	}
}
