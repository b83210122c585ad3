/*
 * Polls a native Android speed plugin at the fixed-update rate and forwards each change in speed
 * to the SpeedometerDaemon object as text. Start must create the plugin and hand it the current
 * activity before polling begins.
 */
using System.Globalization;
using UnityEngine;

public class GPSAndroidHandler : MonoBehaviour
{

	public float speed;
	private AndroidJavaObject speedobject = null;
	private AndroidJavaObject activityContext = null;

	public GameObject needle;
	public GameObject daemon;
	void Start()
	{
		daemon = GameObject.Find ("SpeedometerDaemon");
		if (speedobject == null) {
			using (AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				activityContext = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
			}
			speedobject = new AndroidJavaObject ("com.bradatra.unityplugin.speedplugin.SpeedManager");
			if (speedobject != null) {
				print ("***** setting context");
				speedobject.Call ("setContext", activityContext);
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void FixedUpdate ()
	{
		float tempspeed = speedobject.Call<float> ("getCurrentSpeed");
		if (tempspeed != speed) {
			speed = tempspeed;
			// Invariant culture keeps a dot as the decimal sign, so 12.5 is sent as "12.5" on
			// every device locale.
			daemon.GetComponent<SpeedometerDaemonScript> ().gpsSpeedUpdate (speed.ToString(CultureInfo.InvariantCulture));
		}
	}
}
