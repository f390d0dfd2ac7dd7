// Stand-in for the waypoint-path kit the game uses (PathManager, iMove, iTween): only the members
// the game calls, written from its callers. See README.
using UnityEngine;

/// <summary>A path: its waypoints, set by the scene.</summary>
public class PathManager : MonoBehaviour
{
	public Transform[] waypoints = new Transform[0];
}

/// <summary>
/// Moves its object towards waypoint currentPoint of pathContainer at speed, then on to the next,
/// and stops at the last. It starts on Start when it has a path, or by StartMove; speed 0 stops it
/// where it stands.
/// </summary>
public class iMove : MonoBehaviour
{
	public PathManager pathContainer;
	public int currentPoint;
	public bool moveToPath;
	public float speed = 5f;
	bool moving;

	void Start()
	{
		if (pathContainer) StartMove();
	}

	public void StartMove()
	{
		moving = pathContainer;
	}

	public void ChangeSpeed(float value)
	{
		speed = value;
	}

	void Update()
	{
		if (!moving || speed <= 0) return;
		if (currentPoint >= pathContainer.waypoints.Length)
		{
			moving = false;
			return;
		}
		Vector3 target = pathContainer.waypoints[currentPoint].position;
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target && ++currentPoint >= pathContainer.waypoints.Length) moving = false;
	}
}

/// <summary>The tween component; the game only switches it on and off.</summary>
public class iTween : MonoBehaviour { }
