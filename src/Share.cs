using UnityEngine;

// Reaches the game's Android activity, where the ad networks, the app wall and the share sheet live.
public class Share
{
	static void Call(string method)
	{
		if (Menu.jObject == null) {
			Menu.pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			Menu.jObject = Menu.pluginClass.GetStatic<AndroidJavaObject>("currentActivity");
		}
		Menu.jObject.Call(method);
	}

	public static void InitializeInMobi() { Call("InitializeInMobi"); }
	public static void HideAllAds() { Call("HideAllAds"); }
	public static void DisplayInmobi() { Call("DisplayInmobi"); }
	public static void leadBoltInstertitial() { Call("leadBoltInstertitial"); }
	public static void leadBoltWall() { Call("leadBoltWall"); }
	public static void share() { Call("share"); }
}
