using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIScript : MonoBehaviour
{
    /// <summary>
    /// Looked up by name in Start, so the scene needs an object named "ControllerObject" with a
    /// CentralController on it.
    /// </summary>
    private CentralController centralController;

    //CANVAS
    public Canvas alarmspeedcanvas, mainCanvas;

    //BUTTONS
    public Button switchAnalogDigitalButton;

    //Singleton
    public static UIScript instance;

    //SPRITE
    public Sprite analogSprite, digitalSprite;

    //TEXT FIELD
    public InputField alarmSpeedTextField;

    //TEXT LABELS
    public Text resetTopSpeedtxt, labelTopSpeed, labelEnterAlarmSpeed, labelSetAlarmSpeed;

    // Start is called before the first frame update
    void Start()
    {
        centralController = GameObject.Find("ControllerObject").GetComponent<CentralController>();

        //Set singleton to this class to be referenced by the SpeedometerScript.  This is updated on scene change to the main scene.
        instance = this;

        //Set Text Translations
        resetTopSpeedtxt.text = TranslationScript.getWord("Reset Top Speed", TranslationScript.currentLanguage);
        labelTopSpeed.text = TranslationScript.getWord("Top Speed", TranslationScript.currentLanguage);
        labelEnterAlarmSpeed.text = TranslationScript.getWord("Set Alarm Speed Limit", TranslationScript.currentLanguage);
        // The prompt and the button both use the same translated phrase.
        labelSetAlarmSpeed.text = TranslationScript.getWord("Set Alarm Speed Limit", TranslationScript.currentLanguage);
    }

    // Update is called once per frame
    void Update()
    {

    }

    //Called when the menu buttom is clicked on the main screen.
    public void clickSettings(){
        Debug.Log("*****Settings clicked.  AdsRemoved: " + SpeedometerDaemonScript.adsremoved);

        //If adsRemoved is true, just go to the settings screen.
        if(SpeedometerDaemonScript.adsremoved){
            Debug.Log("*******Ads removed... not calling interstitial");
            showSettings();
        }else{
            //If adsRemoved is false, then perform an interstitial.  Then go to the settings screen.
            AdScript.showIntersitital(AdScript.SHOW_SETTINGS_ON_MAIN_SCREEN);
            // The interstitial call only starts the ad, so the settings scene is loaded right away
            // in both branches and does not wait for the ad to close.
            showSettings();
        }
    }

    public void showSettings(){
         Debug.Log("***Clicked");
        //Log the new screen
        centralController.LogScreen("Settings");

        //Go to the menu screen that matches the current orientation
        if(Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
            Debug.Log("Loading landscape menu");

             // Each orientation has its own menu scene, so the scene name must match the current
             // orientation.
             SceneManager.LoadScene("menulandscape");
        }else if(Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown){
            Debug.Log("Loading portrait menu");

               SceneManager.LoadScene("menuportrait");
        }
    }

    public void resetTopSpeed(){
        // This resets the stored value, and saving right after keeps the reset after a restart.
        SpeedometerDaemonScript.topSpeed = 0.00f;

        //Save the 0 speed as topspeed
        SpeedometerDaemonScript.saveData();

        //Log the event
        centralController.LogEvent("Speed", "Top", "Reset", 0);

    }

    public void switchAnalogDigital(){
        Debug.Log("Switch Mode***");

        SpeedometerDaemonScript.switchMeterMode();

        // The meter mode is switched first, so this reads the new mode.
        if(SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG){

            // The button shows the mode it would switch to, so the analog meter gets the digital
            // sprite.
            switchAnalogDigitalButton.GetComponent<Image>().sprite = digitalSprite;

            //Log the new screen
            centralController.LogScreen("ANALOG METER");
        }else{
            switchAnalogDigitalButton.GetComponent<Image>().sprite = analogSprite;

            //Log the new screen
            centralController.LogScreen("DIGITAL METER");
        }
    }

    /// <summary>
    /// This only swaps between portrait and landscape left, and any other orientation leaves the
    /// scene unchanged.
    /// </summary>
    public void switchOrientation(){
        //Destroy banner ad before switch otherwise it stays even after load of new scene.
        AdScript.destroyBanner();

        //Had to put a check in here so the speedometerscript doesn't reload the world when orientation is set to auto.
        if(Screen.orientation == ScreenOrientation.LandscapeLeft){
            // The orientation is saved before the scene loads, so the new theme scene starts with
            // the saved value.
            SpeedometerDaemonScript.orientation = "portrait";

            //Save orientation
            SpeedometerDaemonScript.saveData();

            //Log the event
            centralController.LogEvent("UI", "Orientation Changed", "Portrait", 0);

            Debug.Log("**************Going to scene theme" + ThemesScript.selectedThemeIndex + "portrait");

            // The scene name is built from the theme index, so theme 2 gives "theme2portrait", and
            // that scene must exist in the build.
            SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "portrait");
        }else if(Screen.orientation == ScreenOrientation.Portrait){
            SpeedometerDaemonScript.orientation = "landscape";

            //Save orientation
            SpeedometerDaemonScript.saveData();

            //Log the event
            centralController.LogEvent("UI", "Orientation Changed", "Landscape", 0);

            Debug.Log("**************Going to scene theme" + ThemesScript.selectedThemeIndex + "landscape");

            SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "landscape");
        }
    }



    //Called when alarm clicked on main screen.
    public void showAlarmSpeedCanvas(){

        //Get the alarmspeed from savedata and set the text field.
        alarmSpeedTextField.text = ((int) SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.alarmspeed, SpeedometerDaemonScript.speedmode)).ToString();


        //Show the canvas.
        alarmspeedcanvas.enabled = true;

        //Log the new screen
        centralController.LogScreen("Alarm Settings");
    }

    //Save the alarm speed
    public void saveAlarmSpeed(){
        //Convert the speed to a decimal and save it as alarmspeed; empty or non-numeric text leaves it as it was.
        float typedSpeed;
        if (float.TryParse(alarmSpeedTextField.text, out typedSpeed))
            SpeedometerDaemonScript.alarmspeed = SpeedometerDaemonScript.toMps(typedSpeed, SpeedometerDaemonScript.speedmode);

        //Save the savedata
        SpeedometerDaemonScript.saveData();

        //Log the main screen
        centralController.LogScreen("Alarm Speed Changed");

        //Log the event
        centralController.LogEvent("Alarm", "Speed", "Changed", (long) SpeedometerDaemonScript.alarmspeed);

        // Closing also logs the meter screen again, so analytics records the return to the meter.
        closeAlarmSpeedCanvas();
    }

    public void closeAlarmSpeedCanvas(){
        //Log the new screen
        if(SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG){
            centralController.LogScreen("ANALOG METER");
        }else{
            centralController.LogScreen("DIGITAL METER");
        }

        //Hide the canvas.
        alarmspeedcanvas.enabled = false;
    }
}
