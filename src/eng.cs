/*
 * Persists through scene loads and provides loadlevel2, which loads the scene named Level2 with
 * the legacy Application.LoadLevel.
 */
using UnityEngine;

public class eng : MonoBehaviour {

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	public void loadlevel2()
	{
			Application.LoadLevel("Level2");
	}
}
