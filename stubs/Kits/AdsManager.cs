// Ad stand-in: the game's ad network calls log each request and show nothing. See README.
using System.Collections.Generic;
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();
	/// <summary>The requests made so far, oldest first.</summary>
	public readonly List<string> Requests = new List<string>();

	void Request(string what)
	{
		Requests.Add(what);
		Engine.Log("ad request (stand-in, nothing shown): " + what);
	}

	public void HideBanner() => Request(nameof(HideBanner));
	public void Evnonix_Heyzapp() => Request(nameof(Evnonix_Heyzapp));
	public void Evnonix_ApplovinUnityAdmob() => Request(nameof(Evnonix_ApplovinUnityAdmob));
	public void Evnonix_UnityAdmobApplovin() => Request(nameof(Evnonix_UnityAdmobApplovin));
	public void Evnonix_AdmobInterstitial() => Request(nameof(Evnonix_AdmobInterstitial));
	public void Evnonix_UnityApplovinAdmob() => Request(nameof(Evnonix_UnityApplovinAdmob));
}
