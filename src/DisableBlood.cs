using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the blood overlay Image. A hit on the player sets the static blood; the overlay then shows and is
/// hidden again by alpha after hideDelay seconds, as menu.HideCashMessage does.
/// </summary>
public class DisableBlood : MonoBehaviour {

	public static bool blood;
	Image overlay;
	public float hideDelay = 0.5f;

	void Start () {
		overlay = GetComponent<Image> ();
		blood = false;
		SetAlpha (0);
	}

	void Update () {
		if (blood)
		{
			blood = false;
			SetAlpha (1);
			Invoke ("HideBlood", hideDelay);
		}
	}

	public void HideBlood()
	{
		SetAlpha (0);
	}

	void SetAlpha(float alpha)
	{
		Color c = overlay.color;
		c.a = alpha;
		overlay.color = c;
	}
}
