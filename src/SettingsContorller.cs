/*
 * Fills in the settings screen's labels when it opens. The alarm button offers the opposite of the
 * current alarm state, and the restore button is hidden. The buy button is hidden once ads are
 * removed, and the current theme's background tile is highlighted.
 */
using Boomlagoon.JSON;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class SettingsContorller : MonoBehaviour {
    public Text alarmEnableDisableButtonText;
    public Text buyNowCornerButtonText;
    public Button restorePurchasesButton;
    public Button buyNowCornerButton;
    public Text themesButtonText;

	// Use this for initialization
	void Start () {
		// Reads the shared static state in SpeedometerDaemonScript, which holds whatever its
		// loadData last set.
		if (SpeedometerDaemonScript.alarmstatus) {
            alarmEnableDisableButtonText.text =  TranslationScript.getWord("Disable Alarm");
        } else {
            alarmEnableDisableButtonText.text =  TranslationScript.getWord("Enable Alarm");
        }

        themesButtonText.text = TranslationScript.getWord ("Themes", TranslationScript.currentLanguage);
        buyNowCornerButtonText.text = TranslationScript.getWord("Remove Ads", TranslationScript.currentLanguage);
        restorePurchasesButton.gameObject.SetActive (false);
        if (SpeedometerDaemonScript.adsremoved) {
            buyNowCornerButton.gameObject.SetActive(false);
        }

        // The tile is found by a name built from the theme index, e.g. index 2 gives "2BG". An
        // object with that name and an Image must exist in the scene, or Find returns null and the
        // call throws.
        GameObject.Find(ThemesScript.selectedThemeIndex + "BG").GetComponent<Image>().color = new Color32(183, 58, 97, 255);

	}

	// Update is called once per frame
	void Update () {}
}
