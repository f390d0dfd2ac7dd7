using UnityEngine;

public class smoothlookAtCS : MonoBehaviour {

  public Transform target;
  private float damping = 1.0f;
  private bool smooth = true;

  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }

  /// <summary>
  /// Runs after other Updates so it aims at the target's position for this frame.
  /// </summary>
  void LateUpdate ()
  {
    if(target) 
    {
      if (smooth)
      {
        	// Look at and dampen the rotation
        Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
        // Slerp covers Time.deltaTime*damping of the remaining angle, so turning slows as it nears
        // the target and stops while paused.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
      }
      else
      {
        // Just lookat
        transform.LookAt(target);
      }
    }
  }     
}
