// Stand-in for the bullet action-camera kit the game uses (AS_BulletHiter, AS_Bullet,
// AS_ActionPreset, AS_ActionCamera): only the members the game calls, written from its callers.
// See README.
using UnityEngine;

/// <summary>A target a bullet can hit; the game derives its hit colliders from it.</summary>
public class AS_BulletHiter : MonoBehaviour { }

/// <summary>The flying bullet: while the game has it switched on, it flies forward at speed.</summary>
public class AS_Bullet : MonoBehaviour
{
	public float speed = 100f;

	void Update()
	{
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}

/// <summary>What the camera does when a bullet is fired, first sees a target, nears it and hits it.</summary>
public class AS_ActionPreset : MonoBehaviour
{
	public AS_ActionCamera ActionCam;

	public virtual void Shoot(GameObject bullet) { }
	public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) { }
	public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point) { }

	public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.HitTarget = true;
	}
}

/// <summary>
/// Follows ObjectFollowing and looks at ObjectLookAt each frame; slow motion sets the time scale
/// for the given time (in real seconds, as time runs slow meanwhile) and then puts the earlier
/// scale back.
/// </summary>
public class AS_ActionCamera : MonoBehaviour
{
	public bool InAction, HitTarget, Follow;
	public GameObject ObjectLookAt, ObjectFollowing;
	float actionEnd, slowEnd, scaleBefore = 1f;
	bool slow;

	public void ClearTarget()
	{
		ObjectLookAt = ObjectFollowing = null;
		InAction = HitTarget = Follow = false;
	}

	public void TimeSet(float scale)
	{
		slow = false;
		Time.timeScale = scale;
	}

	public void SetPosition(Vector3 position, bool smooth)
	{
		transform.position = position;
	}

	public void ActionBullet(float duration)
	{
		InAction = true;
		actionEnd = Time.realtimeSinceStartup + duration;
	}

	public void SlowmotionNow(float scale, float duration)
	{
		if (!slow) scaleBefore = Time.timeScale;
		slow = true;
		Time.timeScale = scale;
		slowEnd = Time.realtimeSinceStartup + duration;
	}

	public void Slowmotion(float scale, float duration)
	{
		SlowmotionNow(scale, duration);
	}

	void LateUpdate()
	{
		if (slow && Time.realtimeSinceStartup >= slowEnd) TimeSet(scaleBefore);
		if (InAction && Time.realtimeSinceStartup >= actionEnd) InAction = false;
		if (ObjectFollowing) transform.position = ObjectFollowing.transform.position - ObjectFollowing.transform.forward;
		if (ObjectLookAt) transform.LookAt(ObjectLookAt.transform);
	}
}
