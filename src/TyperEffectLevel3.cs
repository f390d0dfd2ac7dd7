/*
 * Types message into AllText once at Start, one letter every letterPause seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TyperEffectLevel3  : MonoBehaviour {
	void Start () {
		StartCoroutine(TypeText());
	}
	IEnumerator TypeText () {
		foreach (char alphabet in message.ToCharArray()) {
			AllText.text += alphabet;
			yield return new WaitForSeconds(letterPause);
		}
	}
	public Text AllText;
	public string message;
	public float letterPause;
}
