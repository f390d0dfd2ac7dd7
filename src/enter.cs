using UnityEngine;

public class enter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public GameObject boss;
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Hides boss when a Boss-tagged object hits this collider.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{
		
		if(col.gameObject.tag=="Boss")
			{
			print ("abc");
			boss.SetActive(false);
			}
	}
}
