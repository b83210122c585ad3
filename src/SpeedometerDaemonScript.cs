/*
 * Turns speed reports from the GPS plugin into a displayed speed and keeps the app's settings in
 * PlayerPrefs. Start sets defaults, loads saved values over them, then subscribes gpsSpeedUpdate.
 * gpsSpeedUpdate parses each report as meters per second, tracks the top speed and stores the
 * speed, converted to the chosen unit, in the static speed field. Other scripts read and change
 * the static fields directly. saveData writes every setting at once.
 */
using Boomlagoon.JSON;
using System;
using System.Globalization;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

// add this to object
public class SpeedometerDaemonScript : MonoBehaviour {
	/// <summary>
	/// Current speed already converted to the unit in speedmode and rounded to a whole number.
	/// </summary>
	public static int speed;
	public static float currentSpeedValue=0;
	/// <summary>
	/// Alarm threshold kept in meters per second, before any unit conversion.
	/// </summary>
	public static float alarmspeed=27.777f;
	/// <summary>
	/// Highest raw reported speed in meters per second, kept across runs under the "topspeed" key.
	/// </summary>
	public static float topSpeed;
	public static int speedmode;
	public static int metertype;
	public static int gpsstatus;
    public static bool alarmstatus;
    public static float timeLastUpdatedSpeed; //last time we saved a new high speed value (used for GPS timeout)
    public static bool adsremoved;
    public static string orientation;

	/// <summary>
	/// Unit, meter, GPS and orientation codes use separate numeric ranges, so a value from one
	/// group matches no other group's constant.
	/// </summary>
	public const int KMPH_MODE=0;
	public const int MPH_MODE=1;
	public const int MPS_MODE=2;
    public const int KNOTS_MODE= 3 ;
    public const int FTPS_MODE = 4;

	public const int METER_ANALOG=100;
	public const int METER_DIGITAL=101;

	public const int GPS_READY=200;
	public const int GPS_NOTREADY=201;

    public const int ORIENTATION_LANDSCAPE = 300;
    public const int ORIENTATION_PORTRAIT = 301;

	// Use this for initialization
	void Start () {
        alarmstatus = false;
		speedmode=KMPH_MODE;
        metertype = METER_ANALOG;
        adsremoved = false;

        Debug.Log("****BEFORE LOAD DATA:" + ThemesScript.selectedThemeIndex);
		// Runs after the defaults above so stored values replace them; a missing key falls back to
		// a default inside loadData.
		loadData();
        Debug.Log("****AFTER LOAD DATA:" + ThemesScript.selectedThemeIndex);

        speed = 0;
		GPSiOS.Instance.StartGPSUpdate();
		GPSiOS.Instance.OnSpeed += gpsSpeedUpdate;
		setGPSStatus (GPS_NOTREADY);

        timeLastUpdatedSpeed = Time.timeSinceLevelLoad;
	}
	
	// Update is called once per frame
	void Update () {}

	public static void setGPSStatus(int st){
		gpsstatus = st;
	}
	public void gpsSpeedUpdate(string speedNow){
        // A report of "-1", ignoring surrounding spaces, counts as no fix: status becomes not
        // ready and the speed shows 0.
        if (speedNow.Trim() == "-1")
        {
            setGPSStatus(GPS_NOTREADY);
            speed=(int)convertSpeed(0,speedmode);
            timeLastUpdatedSpeed = Time.timeSinceLevelLoad;
        }
        else
        {
            setGPSStatus(GPS_READY);

            float actualSpeed;
            // Text that fails to parse makes the method return after marking GPS ready, leaving
            // speed and timeLastUpdatedSpeed unchanged.
            try
            {
                // The plugins send dotted decimals, whatever the device's locale.
                actualSpeed = float.Parse(speedNow, CultureInfo.InvariantCulture);
            }catch
            {
                Debug.Log("*********EXCEPTION --- returning");
                return;
            }

            // Compared in meters per second before conversion, so the stored top speed does not
            // depend on the unit. Each new high calls saveData, which rewrites all settings.
            if (actualSpeed > topSpeed)
            {
                topSpeed = actualSpeed;
                saveData();
            }
            // E.g. a report of "10" in km/h mode gives 10 × 3.6 = 36.
            speed = (int)convertSpeed(actualSpeed, speedmode);
            timeLastUpdatedSpeed = Time.timeSinceLevelLoad;
        }
		
       
	}

    // loads saved settings
	public static void loadData(){
        if (PlayerPrefs.HasKey("topspeed")){
            topSpeed = PlayerPrefs.GetFloat("topspeed");
        }else{
			topSpeed=0;
		}
        
        // Stored as an int; only 1 enables the alarm, and any other value disables it.
        int intalarmstatus = 0;
        if (PlayerPrefs.HasKey("alarmstatus"))
        {
            intalarmstatus = PlayerPrefs.GetInt("alarmstatus");
        }
        
        if (intalarmstatus == 1)
        {
            alarmstatus = true;
        }
        else
        {
            alarmstatus = false;
        }

        if (PlayerPrefs.HasKey("alarmspeed"))
        {
            alarmspeed = PlayerPrefs.GetFloat("alarmspeed");
        }
        else
        {
            alarmspeed = 27.7777777f; // default value is 100 km/h
        }

        if (PlayerPrefs.HasKey("speedmode"))
        {
            speedmode = PlayerPrefs.GetInt("speedmode");
        }
        else
        {
            speedmode = KMPH_MODE; // default value is 0
        }

        if (PlayerPrefs.HasKey("metertype"))
        {
            metertype = PlayerPrefs.GetInt("metertype");
        }
        else
        {
            metertype = METER_ANALOG; // default value is analog
        }

        if (PlayerPrefs.HasKey("adsremoved"))
        {
            
            // A stored value other than 0 or 1 leaves adsremoved as it was before the call.
            if (PlayerPrefs.GetInt("adsremoved") == 1) {
                adsremoved=true;
            } else if(PlayerPrefs.GetInt("adsremoved") == 0){
                adsremoved = false;
            }
        }
        else
        {
            adsremoved = false;
        }

        if (PlayerPrefs.HasKey("currenttheme"))
        {
            // selectedThemeIndex lives in ThemesScript but is loaded here with the other settings.
            ThemesScript.selectedThemeIndex = PlayerPrefs.GetInt("currenttheme");
        }
        else
        {
            ThemesScript.selectedThemeIndex = 0;
        }

        if (PlayerPrefs.HasKey("screenOrientation"))
        {
            orientation = PlayerPrefs.GetString("screenOrientation");
        }
        else
        {
            orientation = "portrait";
        }
    }

    // saves current settings
    public static void saveData()
    {
        
        PlayerPrefs.SetFloat("topspeed", topSpeed);

        if (alarmstatus)
        {
            PlayerPrefs.SetInt("alarmstatus",1);
        }
        else
        {
            PlayerPrefs.SetInt("alarmstatus", 0);
        }

        PlayerPrefs.SetFloat("alarmspeed", alarmspeed);

        PlayerPrefs.SetInt("speedmode", speedmode);

        PlayerPrefs.SetInt("metertype", metertype);

        if (adsremoved)
        {
            PlayerPrefs.SetInt("adsremoved", 1);  
        }
        else
        {
            PlayerPrefs.SetInt("adsremoved", 0);
        }

        PlayerPrefs.SetInt("currenttheme", ThemesScript.selectedThemeIndex);

        // Written only when it is one of the two strings ThemesScript.gotoTheme builds scene names
        // from; other values leave the stored key unchanged.
        if (orientation.Equals("portrait") || orientation.Equals("landscape")){
            PlayerPrefs.SetString("screenOrientation", orientation);
        }

    }

    // sets speedmode to mode
	public static void changeModeTo(int mode){
		// The mode is saved unchecked; for an unknown mode, convertSpeed truncates and modeString
		// returns an empty string.
		speedmode = mode;
		saveData ();
	}

    // switches between analog and digital  mode
	public static void switchMeterMode(){
		// A meter type other than the two known ones stays as it is but is still saved.
		if (metertype == METER_ANALOG) {
            metertype = METER_DIGITAL;
		} else if (metertype == METER_DIGITAL) {
            metertype = METER_ANALOG;
		}
		saveData ();
	}

    //returns speed converted based on mode
	public static float convertSpeed(float floatspeed, int mode){
		// The truncated input is the result for any mode without a case.
		int speed=(int)floatspeed;
		// Input is in meters per second: e.g. 10 m/s gives 36 km/h, and 10 × 2.2369363 = 22.37
		// rounds to 22 mph.
		switch(mode){
		case KMPH_MODE:
			speed=(int)Mathf.Round(floatspeed*3.6f);
			break;
		case MPH_MODE:
			speed=(int)Mathf.Round(floatspeed*2.2369363f);
			break;
		case MPS_MODE:
			speed=(int)Mathf.Round(floatspeed);
			break;

        case FTPS_MODE:
            speed = (int)Mathf.Round(floatspeed * 3.28084f);
            break;
        case KNOTS_MODE:
            speed = (int)Mathf.Round(floatspeed * 1.943844f);
            break;
        }
		return speed;
	}

//convert speed to string for display
	public static string modeString(int mode){
		switch(mode){
		case KMPH_MODE:
			return "km/h";
		case MPH_MODE:
			return "mph";
		case MPS_MODE:
			return "mps";

        case FTPS_MODE:
            return "ft/s";
        case KNOTS_MODE:
            return "Knots";
        }
		return "";
	}

    //convert speed to string for display
    private string modeLongString(int mode){
       switch(mode){
		case KMPH_MODE:
			return "Kilometers per hour";
		case MPH_MODE:
			return "Miles per hour";
		case MPS_MODE:
			return "Meters per second";

        case FTPS_MODE:
            return "Feet per second";
        case KNOTS_MODE:
            return "Nautical mile per hour";
        }
		return "";
	}

    //Convert any floatspeed to MPS regardless of the current mode
    public static float toMps(float floatspeed, int mode)
    {
        // Divides by the same factors convertSpeed multiplies by, without rounding, e.g. 100 km/h
        // / 3.6 ≈ 27.78 m/s. An unknown mode returns the input unchanged.
        float speed = floatspeed;
        switch (mode)
        {
            case KMPH_MODE:
                speed = floatspeed/3.6f;
                break;
            case MPH_MODE:
                speed = floatspeed / 2.2369363f;
                break;
            case MPS_MODE:
                speed = floatspeed;
                break;

            case FTPS_MODE:
                speed = floatspeed / 3.28084f ;
                break;
            case KNOTS_MODE:
                speed = floatspeed / 1.943844f;
                break;

        }
        return speed;
    }

}
