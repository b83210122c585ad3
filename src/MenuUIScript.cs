/*
 * Drives the settings menu: Start writes the menu labels in the current language, Update keeps the
 * alarm button caption and the buy-now button in step with static state on
 * SpeedometerDaemonScript, and public handlers answer button presses. Most handlers change that
 * shared state, persist it through saveData or changeModeTo, report to the CentralController
 * looked up in Start, and then leave through closeSettings, which reloads the theme scene for the
 * current orientation. Sub-panels open by enabling their canvas and disabling settingscanvas, and
 * closeScaleCanvas and hidePrivacyPolicy reverse that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuUIScript : MonoBehaviour
{
    /// <summary>
    /// Any inspector value is replaced in Start by the object named IAPObject, whose PurchaseScript
    /// the purchase handlers call.
    /// </summary>
    public GameObject iap;

    /// <summary>
    /// Found by name in Start; every LogScreen and LogEvent call goes through it, so Start throws
    /// if no object named ControllerObject is present.
    /// </summary>
    private CentralController centralController;

    /// <summary>
    /// Panels are shown and hidden through Canvas.enabled, and each show method turns
    /// settingscanvas off so the settings panel is not drawn under the new one.
    /// </summary>
    public Canvas settingscanvas;
    public Canvas privacycanvas;
    public Canvas scalecanvas;
    public Canvas themesCanvas;
    public Canvas alarmspeedcanvas;

    /// <summary>
    /// Filled by showAlarmSpeedCanvas with the limit in the current unit and parsed back by
    /// saveAlarmSpeed.
    /// </summary>
    public InputField alarmSpeedTextField;

    //BUTTONS

    public Text alarmEnableDisableButtonText;

    /// <summary>
    /// These labels are set once in Start, so a later change of TranslationScript.currentLanguage
    /// shows only after the scene loads again.
    /// </summary>
    public Text menuScaleText;
    public Text labelSetAlarmSpeed;
    public Text labelEnterAlarmSpeed;
    public Text kmph;
    public Text mph;
    public Text mps;
    public Text knots;
    public Text fps;
    public Text labelButtonOk;

    // Use this for initialization
    void Start()
    {

        centralController = GameObject.Find("ControllerObject").GetComponent<CentralController>();

        iap = GameObject.Find("IAPObject");

        menuScaleText.text = TranslationScript.getWord("Scale", TranslationScript.currentLanguage);

        
        labelSetAlarmSpeed.text = TranslationScript.getWord("Set Alarm Speed Limit", TranslationScript.currentLanguage);
        labelEnterAlarmSpeed.text = TranslationScript.getWord("Set Alarm Speed Limit", TranslationScript.currentLanguage);
        // Each unit label joins an abbreviation and a full name, for example "km/h - Kilometers
        // per hour" before translation; the knots label has a single word.
        kmph.text = TranslationScript.getWord("km/h", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Kilometers per hour", TranslationScript.currentLanguage);
        mph.text = TranslationScript.getWord("mph", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Miles per hour", TranslationScript.currentLanguage);
        mps.text = TranslationScript.getWord("mps", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Meters per second", TranslationScript.currentLanguage);
        knots.text = TranslationScript.getWord("Knots", TranslationScript.currentLanguage);
        fps.text = TranslationScript.getWord("ft/s", TranslationScript.currentLanguage) + " - " + TranslationScript.getWord("Feet per second", TranslationScript.currentLanguage);
        labelButtonOk.text = TranslationScript.getWord("OK", TranslationScript.currentLanguage);

        // Hidden at start, and nothing in this class enables it again.
        restorePurchasesButton.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so the caption follows alarmstatus however it was changed, not only
        // through toggleAlarm.
        if (SpeedometerDaemonScript.alarmstatus == true)
        {
            alarmEnableDisableButtonText.text = TranslationScript.getWord("Disable Alarm");
        }
        else
        {
            alarmEnableDisableButtonText.text = TranslationScript.getWord("Enable Alarm");
        }

        // Once adsremoved is true the button is hidden; this class never shows it again.
        if (SpeedometerDaemonScript.adsremoved == true)
        {
            buyNowCornerButton.gameObject.SetActive(false);
        }
    }

    public Button restorePurchasesButton;

    public Button buyNowCornerButton;



    /// <summary>
    /// The new status is saved before branching, so the scene reload on the "off" path keeps it.
    /// Turning the alarm on opens the speed panel so a limit can be entered.
    /// </summary>
    public void toggleAlarm()
    {
        SpeedometerDaemonScript.alarmstatus = !SpeedometerDaemonScript.alarmstatus;
        SpeedometerDaemonScript.saveData();

        if (SpeedometerDaemonScript.alarmstatus == true)
        {
            //alarm was disabled, is now enabled
            settingscanvas.enabled = false;
            showAlarmSpeedCanvas();
        }
        else
        {
            closeSettings();
        }

        // SceneManager.LoadScene takes effect on the next frame, so these log calls still run
        // after closeSettings. The speed is cast to long, which truncates, so 13.9 logs as 13.
        if (SpeedometerDaemonScript.alarmstatus == true)
        {
            centralController.LogEvent("Alarm", "Status", "On", (long)SpeedometerDaemonScript.alarmspeed);
        }
        else
        {
            centralController.LogEvent("Alarm", "Status", "Off", (long)SpeedometerDaemonScript.alarmspeed);
        }
    }



    /// <summary>
    /// Builds the scene name from the theme index and orientation, e.g. index 2 in LandscapeLeft
    /// loads "theme2landscape". For any other orientation value nothing loads and the menu stays
    /// open.
    /// </summary>
    public void closeSettings()
    {
        if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "landscape");
            return;
        }
        if (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
        {
            SceneManager.LoadScene("theme" + ThemesScript.selectedThemeIndex + "portrait");
            return;
        }
    }

    public void showScaleCanvas()
    {

        scalecanvas.enabled = true;
        settingscanvas.enabled = false;
    }

    public void closeAlarmSpeedCanvas()
    {
        // The analog meter is logged as such, and every other meter type as digital.
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        // Leaving the alarm panel always reloads the theme scene rather than going back to
        // settingscanvas.
        closeSettings();
    }

    public void showAlarmSpeedCanvas()
    {
        //alarm speed input field
        alarmSpeedTextField.text = "" + SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.alarmspeed, SpeedometerDaemonScript.speedmode);
        //show the screen
        alarmspeedcanvas.enabled = true;
        settingscanvas.enabled = false;
        centralController.LogScreen("Alarm Settings");
    }

    public void saveAlarmSpeed()
    {
        // The typed number is in the current mode and is stored after conversion by toMps; empty or
        // non-numeric text leaves the limit as it was.
        float typedSpeed;
        if (float.TryParse(alarmSpeedTextField.text, out typedSpeed))
            SpeedometerDaemonScript.alarmspeed = SpeedometerDaemonScript.toMps(typedSpeed, SpeedometerDaemonScript.speedmode);
        // saveData runs even when parsing failed, rewriting the unchanged values.
        SpeedometerDaemonScript.saveData();
        centralController.LogScreen("Alarm Speed Changed");
        // Logs the stored value after toMps, truncated to a whole number.
        centralController.LogEvent("Alarm", "Speed", "Changed", (long)SpeedometerDaemonScript.alarmspeed);
        closeAlarmSpeedCanvas();
        closeSettings();
    }

    /// <summary>
    /// Each scale handler repeats these steps and differs only in the mode constant and the event
    /// label; the event value is always 0.
    /// </summary>
    public void changeScaleKmph()
    {
        SpeedometerDaemonScript.changeModeTo(SpeedometerDaemonScript.KMPH_MODE);
        // Re-enables settingscanvas, which stays visible only if closeSettings below loads no
        // scene.
        closeScaleCanvas();
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        centralController.LogEvent("Speed", "Scale Changed", "kmph", 0);
        closeSettings();

    }

    public void changeScaleMph()
    {
        SpeedometerDaemonScript.changeModeTo(SpeedometerDaemonScript.MPH_MODE);
        closeScaleCanvas();
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        centralController.LogEvent("Speed", "Scale Changed", "mph", 0);
        closeSettings();
    }

    public void changeScaleMps()
    {
        SpeedometerDaemonScript.changeModeTo(SpeedometerDaemonScript.MPS_MODE);
        closeScaleCanvas();
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        centralController.LogEvent("Speed", "Scale Changed", "mps", 0);
        closeSettings();
    }

    public void changeScaleKnots()
    {
        SpeedometerDaemonScript.changeModeTo(SpeedometerDaemonScript.KNOTS_MODE);
        closeScaleCanvas();
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        centralController.LogEvent("Speed", "Scale Changed", "knots", 0);
        closeSettings();
    }

    public void changeScaleFps()
    {
        SpeedometerDaemonScript.changeModeTo(SpeedometerDaemonScript.FTPS_MODE);
        closeScaleCanvas();
        if (SpeedometerDaemonScript.metertype == SpeedometerDaemonScript.METER_ANALOG)
        {
            centralController.LogScreen("ANALOG METER");
        }
        else
        {
            centralController.LogScreen("DIGITAL METER");
        }
        centralController.LogEvent("Speed", "Scale Changed", "fps", 0);
        closeSettings();
    }

    /// <summary>
    /// Opens the privacy panel in place without a scene load.
    /// </summary>
    public void showPrivacyPolicy()
    {
        settingscanvas.enabled = false;
        if (privacycanvas.enabled == false)
        {
            privacycanvas.enabled = true;
        }
        centralController.LogScreen("Show Privacy Policy");
        return;
    }

    /// <summary>
    /// Returns to settingscanvas directly; unlike most handlers this does not reload the scene.
    /// </summary>
    public void hidePrivacyPolicy()
    {
        privacycanvas.enabled = false;
        if (settingscanvas.enabled == false)
        {
            settingscanvas.enabled = true;

        }
        centralController.LogScreen("Settings");
        return;
    }

    public void removeAdsButtonClicked()
    {
        // The purchase only starts here; the scene reloads at once without waiting for a result,
        // and Update hides the buy-now button when adsremoved becomes true.
        iap.GetComponent<PurchaseScript>().BuyProductID(PurchaseScript.removeAds);
        centralController.LogEvent("Ads", "Remove", "Clicked", 0);
        closeSettings();

    }

    public void restoreAllPurchases()
    {
        // Starts a restore and reloads the scene without waiting for its outcome.
        iap.GetComponent<PurchaseScript>().RestorePurchases();
        closeSettings();
    }



    /// <summary>
    /// Opens the themes panel and logs nothing; no method in this class closes it.
    /// </summary>
    public void showThemesCanvas()
    {
        settingscanvas.enabled = false;
        themesCanvas.enabled = true;
    }

    public void closeScaleCanvas()
    {
        scalecanvas.enabled = false;
        settingscanvas.enabled = true;
    }
}
