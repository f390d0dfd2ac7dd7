/*
 * Keeps this object through scene loads by marking it DontDestroyOnLoad in Awake.
 */
using UnityEngine;

public class dont : MonoBehaviour {

	void Awake()
	{
		DontDestroyOnLoad(gameObject);

	}
}
