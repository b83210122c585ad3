/*
 * Runs the speedometer screen. At start it checks that the loaded scene matches the theme index
 * and orientation held in static state on ThemesScript and SpeedometerDaemonScript, reloads the
 * right scene if not, and locks the screen orientation from the scene name. Each frame, Update
 * reads the speed, GPS, meter-type and alarm fields from SpeedometerDaemonScript. It eases the
 * displayed speed toward the real one, rotates the needle, shows either the analog or the digital
 * elements, and writes localized labels through TranslationScript. It also writes a GPS status
 * back to SpeedometerDaemonScript from update timing, and the next frame's status icon reads that
 * value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NeedleScript : MonoBehaviour {

	private CentralController centralController;
	/// <summary>
	/// Set by name lookup in Start and rotated on every Update, so Start must find the object
	/// before the first frame.
	/// </summary>
	private GameObject needlehead;
    private string debugmessage="";
	private GameObject portraitCamera;
	private GameObject landscapeCamera;

    public Text gpsStatusText;
	public Text speedText;
	public Text topSpeedText;
	public Text alarmIconText;
	public Text digitalSpeedText;
	public Text digitalSpeedUnit;
	public Image digitalDialImage;
	public InputField alarmSpeedTextField;
	public Text alarmSpeedScaleMode;
	public Button alarmButton;
	public Image gpsStatusImage;
	public Button switchOrientationButton;
	public Sprite bluegps;
	public Sprite redgps;
	public Sprite landscapeSprite;
	public Sprite portraitSprite;
	public GameObject alarmobject;
    public GameObject analogmeter;
    public GameObject needle;
	
	void Start () { 
		centralController = GameObject.Find("ControllerObject").GetComponent<CentralController>();

		// Keeps the display awake while the meter is showing.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Scene names are built as "theme" + index + "portrait" or "landscape". If the prefix does
		// not match, gotoTheme switches to the stored theme instead.
		if (!SceneManager.GetActiveScene().name.StartsWith("theme" + ThemesScript.selectedThemeIndex)) { //Oh Oh! somehow the theme got screwed out!
			Debug.Log("****WRONG theme found" + SceneManager.GetActiveScene().name + ", going to correct theme." + ThemesScript.selectedThemeIndex);
			ThemesScript.gotoTheme(ThemesScript.selectedThemeIndex);
		} else {
			Debug.Log("****Correct Theme Found... ");
			//Correct version of theme found... check for orientation match
			if (SpeedometerDaemonScript.orientation.Equals("portrait") && SceneManager.GetActiveScene().name.EndsWith("landscape")){
				Debug.Log("****Fixting orientation to portrait ");
				SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "portrait");
			}
			if (SpeedometerDaemonScript.orientation.Equals("landscape") && SceneManager.GetActiveScene().name.EndsWith("portrait")){
				Debug.Log("****Fixting orientation to landscape ");
				SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "landscape");
			}
		}


		//Ensure screen orientation is fixed based on scene name
		if (SceneManager.GetActiveScene().name.EndsWith("landscape")) {
			Screen.orientation = ScreenOrientation.Landscape;
		} else if (SceneManager.GetActiveScene().name.EndsWith("portrait")) {
			Screen.orientation = ScreenOrientation.Portrait;
		} 
 		 
		
        needlehead = GameObject.Find("NeedleeHead");
		portraitCamera = GameObject.Find("portraitCamera");
		landscapeCamera = GameObject.Find("landscapeCamera");

		if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG) {
			centralController.LogScreen ("ANALOG METER");
		}else if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_DIGITAL) {
			centralController.LogScreen ("DIGITAL METER");
		} 
 		 
	}

	void Update () {
		// The status read here was set by the timing check near the end of the previous Update, so
		// the icon lags the status by one frame.
		if (SpeedometerDaemonScript.gpsstatus == SpeedometerDaemonScript.GPS_READY) {
			gpsStatusImage.sprite = bluegps;
		}else if (SpeedometerDaemonScript.gpsstatus == SpeedometerDaemonScript.GPS_NOTREADY) {
			gpsStatusImage.sprite = redgps;
		}
		// The button shows the sprite for the other orientation, which is the one it switches to.
		if (Screen.orientation.Equals(ScreenOrientation.Portrait)) {
			switchOrientationButton.GetComponent<Image> ().sprite = landscapeSprite;
		} else if (Screen.orientation.Equals (ScreenOrientation.Landscape)) {
			switchOrientationButton.GetComponent<Image> ().sprite = portraitSprite;
		}
		 
        Vector3 position = transform.position;
        Vector3 scale = transform.localScale;
		// In landscape the meter sits at y 0.8 with scale 1.4 and a speed font size of 30. In
		// portrait it sits at y 1.42 with scale 0.85 and a font size of 40. Any other orientation
		// value leaves the transform and font unchanged.
		if (Screen.orientation.Equals(ScreenOrientation.LandscapeLeft) || Screen.orientation.Equals(ScreenOrientation.LandscapeRight)){
			position.z=0;
 			position.y=0.8f;
			scale.x = 1.40F;
 			scale.y = 1.40F;
 			scale.z = 1.40F;
			transform.localScale = scale;	
			transform.position = position;	
			debugmessage = "Orientation Landscape";
			speedText.fontSize = 30; 
        }else if (Screen.orientation.Equals(ScreenOrientation.Portrait) || Screen.orientation.Equals(ScreenOrientation.PortraitUpsideDown)){
			position.z=0; 
			position.y=1.42f;
			scale.x = 0.85f;
 			scale.y = 0.85f;
 			scale.z = 0.85f;
			transform.localScale = scale;	
			transform.position = position;
			debugmessage = "Orientation Portrait";
			speedText.fontSize = 40;
         
        }
		debugmessage=debugmessage+transform.position;

        // The step grows with the gap between shown and real speed. For example, shown 20 and real
        // 60 is a gap of 40, so the step is 1; a gap of 15 gives 0.5; a gap of 10 or less gives
        // 0.1. The step is applied per frame, not per second, so the easing speed follows the
        // frame rate.
        float stepPerUpdate = 0;
        if (Mathf.Abs(SpeedometerDaemonScript.currentSpeedValue - SpeedometerDaemonScript.speed) > 30) {
            stepPerUpdate = 1f;
        } else if (Mathf.Abs(SpeedometerDaemonScript.currentSpeedValue - SpeedometerDaemonScript.speed) > 10) {
            stepPerUpdate =.5f;
        }else { stepPerUpdate = 0.1f; }

        // A step never passes the real speed, so the needle settles on it.
        if (SpeedometerDaemonScript.speed > SpeedometerDaemonScript.currentSpeedValue) { 
			// For example, shown 59.95, real 60 and step 0.1 gives Min(60.05, 60), which is 60.
			SpeedometerDaemonScript.currentSpeedValue = Mathf.Min(SpeedometerDaemonScript.currentSpeedValue + stepPerUpdate, SpeedometerDaemonScript.speed);
		} else { 
			SpeedometerDaemonScript.currentSpeedValue = Mathf.Max(SpeedometerDaemonScript.currentSpeedValue - stepPerUpdate, SpeedometerDaemonScript.speed);
		}

        Vector3 angles = needlehead.transform.eulerAngles;
        // Each unit of speed turns the needle 2 degrees clockwise from 70 degrees. A speed of 0
        // gives 70, 35 gives 0, and 60 gives -50. The x and y angles are kept.
        angles.z =  70f - SpeedometerDaemonScript.currentSpeedValue*2f;
        needlehead.transform.eulerAngles = angles; 

        // A meter type other than these two leaves whatever was shown on the previous frame.
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG) {
            analogmeter.SetActive(true);
            needle.SetActive(true);
            speedText.enabled = true; 
            digitalSpeedText.enabled = false;
			digitalSpeedUnit.enabled = false;
			digitalDialImage.enabled = false;
			
        }else if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_DIGITAL) {
            analogmeter.SetActive(false);
            needle.SetActive(false);
            speedText.enabled = false; 
            digitalSpeedText.enabled = true; 
			digitalSpeedUnit.enabled = true;
			digitalDialImage.enabled = true;
		}
        if (Time.timeSinceLevelLoad - SpeedometerDaemonScript.timeLastUpdatedSpeed > 10) {
            // al least 10 seconds have elapsed since last speed update, so GPS is in trouble, show not ready sign
            SpeedometerDaemonScript.setGPSStatus(SpeedometerDaemonScript.GPS_NOTREADY); 
        } else if (Time.timeSinceLevelLoad < 10) {
            // even at the beginning, GPS needs to startup, so we play safe by showing not ready for the first 10 seconds
            SpeedometerDaemonScript.setGPSStatus(SpeedometerDaemonScript.GPS_NOTREADY); 
        } else {
            // Ready needs both at least 10 seconds since the level loaded and a speed update
            // within the last 10 seconds. At t = 15 with the last update at t = 8, the gap is 7,
            // so the status is ready; a gap of exactly 10 also counts as ready.
            SpeedometerDaemonScript.setGPSStatus(SpeedometerDaemonScript.GPS_READY); 

        }

        if (SpeedometerDaemonScript.gpsstatus == SpeedometerDaemonScript.GPS_NOTREADY) {
            gpsStatusText.text = TranslationScript.getWord("GPS",TranslationScript.currentLanguage)
                + ": " + TranslationScript.getWord("Not Ready", TranslationScript.currentLanguage); 
        } else if (SpeedometerDaemonScript.gpsstatus == SpeedometerDaemonScript.GPS_READY) {
            gpsStatusText.text = TranslationScript.getWord("GPS", TranslationScript.currentLanguage)
                + ": " + TranslationScript.getWord("Ready", TranslationScript.currentLanguage);
        }

        // The branch depends on the device's system language, not on
        // TranslationScript.currentLanguage. Arabic puts the unit word before a number formatted
        // by getNumber; other languages put the raw number first.
        if (Application.systemLanguage == SystemLanguage.Arabic) {
            speedText.text = TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode), TranslationScript.currentLanguage) 
                + " " + TranslationScript.getNumber(SpeedometerDaemonScript.speed);
        } else {
            speedText.text = SpeedometerDaemonScript.speed + " " + TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode), TranslationScript.currentLanguage);
        }
		digitalSpeedText.text = TranslationScript.getNumber(SpeedometerDaemonScript.speed);
		digitalSpeedUnit.text = " " + TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode));

        // Top speed and alarm speed go through convertSpeed for the current mode, and the int cast
        // truncates the result, so 88.9 shows as 88. The live speed is shown as stored.
        topSpeedText.text = TranslationScript.getNumber((int)SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.topSpeed, SpeedometerDaemonScript.speedmode))
            + " " + TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode),TranslationScript.currentLanguage);

        alarmSpeedScaleMode.text = TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode)) + "";
		if (SpeedometerDaemonScript.alarmstatus) {
            alarmIconText.text = TranslationScript.getNumber((int)SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.alarmspeed, SpeedometerDaemonScript.speedmode))
                + " " + TranslationScript.getWord(SpeedometerDaemonScript.modeString(SpeedometerDaemonScript.speedmode),TranslationScript.currentLanguage);
            alarmButton.enabled = true;
			alarmButton.GetComponentInChildren<CanvasRenderer> ().SetAlpha (1);
			// The warning shows only when speed is strictly above the truncated threshold. If the
			// threshold converts to 80.7, it becomes 80, so 80 gives no warning and 81 does.
			if (SpeedometerDaemonScript.speed > (int)SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.alarmspeed, SpeedometerDaemonScript.speedmode)) {
				alarmobject.SetActive(true);
			} else {
				alarmobject.SetActive(false);
			}
		}
		else { 
			// With the alarm off, the button is disabled and its child renderer is made fully
			// transparent, which hides it without deactivating it.
			alarmIconText.text = "";
			alarmButton.enabled = false;
			alarmButton.GetComponentInChildren<CanvasRenderer> ().SetAlpha (0);
			alarmobject.SetActive(false);
		}
		 
	
	}
 	 
     

}
