// Stand-ins for the input kit, the UI kit, analytics and the ads, which send and show nothing.
using UnityEngine;

public class Button : MonoBehaviour { public string buttonName; }

public static class CrossPlatformInput {
	// Set by the host for one frame.
	public static string pressed, released;
	public static bool GetButtonDown(string name) => name == pressed;
	public static bool GetButtonUp(string name) => name == released;
}

public class UISlider : MonoBehaviour { public float value; }

public class Analytics {
	public static Analytics gua = new();
	public void sendEventHit(string category, string action, string label, int value) { }
}

public static class AppLovin {
	public static bool HasPreloadedInterstitial() => false;
	public static void ShowInterstitial() { }
}

public class AdmobAd {
	public static AdmobAd Instance() => new();
	public void Init(string id) { }
	public void LoadInterstitialAd() { }
}
