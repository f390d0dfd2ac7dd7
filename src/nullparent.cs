/*
 * Detaches this object from its parent when it starts, making it a root object.
 */
using UnityEngine;

public class nullparent : MonoBehaviour {

  void Start()
	{
		transform.parent = null;
	}
}
