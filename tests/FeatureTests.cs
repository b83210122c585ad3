/*
 * Runs each feature of the app end to end through the App driver. Each test starts a new app
 * process with its own prefs file, then sends typed commands: gps readings, plugin messages,
 * button messages and waits. It then checks the lines that show prints, the values saved in the
 * prefs file and the log. Speeds go in as m/s and come out converted, so 10 m/s is shown as 36
 * km/h because 10 × 3.6 = 36. Engine, store and culture state are static, so a test that changes a
 * culture either does so after the app has started or puts it back in a finally block.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// One test for each feature of the app, each run from the player as a user would.
/// </summary>
public class FeatureTests
{
    /// <summary>
    /// The sixth field, 10, is the speed in m/s, since the tests read it back as 36 km/h. The log
    /// line "Location is &lt;47.3, 8.5&gt;" prints the second field first and then the first.
    /// </summary>
    const string Reading10 = "send GPSiOS AllUpdate 8.5;47.3;400;5;5;10;90;2026-12-14T10:00:00";

    [Fact]
    public void Start_LoadsThePortraitMeterAtZeroWithGpsNotReady()
    {
        // Each App sits in a using block, so Dispose restores standard error and deletes that
        // run's prefs file even when an assertion throws.
        using (App app = new App())
        {
            // show prints the loaded scene's name first, so StartsWith checks which scene is up.
            Assert.StartsWith("scene theme0portrait", app.Do("show"));
            // The fine-location permission must already be held once the app has started, with no
            // command sent.
            Assert.True(Permission.HasUserAuthorizedPermission(Permission.FineLocation));
            Assert.Equal("gpsStatusText \"GPS: Not Ready\"", app.Line("gpsStatusText"));
            Assert.Equal("speedText \"0 km/h\"", app.Line("speedText"));
        }
    }

    [Fact]
    public void IosPlugin_SpeedReachesTheMeterInTheCurrentUnit()
    {
        using (App app = new App())
        {
            app.Do(Reading10, "wait 1");
            Assert.Equal("speedText \"36 km/h\"", app.Line("speedText"));
            // SpeedTest.speedText shows the raw reading, 10, not the converted 36.
            Assert.Equal("SpeedTest.speedText \"10\"", app.Line("SpeedTest.speedText"));
            Assert.DoesNotContain("angle (0.00, 0.00, 70.00)", app.Line("NeedleeHead"));
            Assert.Contains("Location is <47.3, 8.5>", app.Log);

            // A comma-decimal locale still reads the plugin's dotted numbers.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            app.Do("send GPSiOS AllUpdate 8.5;47.3;400;5;5;12.5;90;2026-12-14T10:00:00");
            Assert.Equal("speedText \"45 km/h\"", app.Line("speedText"));
            // SpeedUpdate carries the speed alone: 2.5 m/s × 3.6 = 9 km/h.
            app.Do("send GPSiOS SpeedUpdate 2.5");
            Assert.Equal("speedText \"9 km/h\"", app.Line("speedText"));
        }
    }

    [Fact]
    public void AndroidPlugin_PolledSpeedReachesTheMeter()
    {
        using (App app = new App())
        {
            // gps feeds the reading that the app polls, and 10 m/s shows as 36 km/h.
            app.Do("gps 10");
            Assert.Equal("speedText \"36 km/h\"", app.Line("speedText"));
            // As in the iOS test, the dotted 12.5 must still give 45 km/h once the comma-decimal
            // culture is in force.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            app.Do("gps 12.5");
            Assert.Equal("speedText \"45 km/h\"", app.Line("speedText"));
        }
    }

    [Fact]
    public void GpsStatus_ReadyOnlyAfterTenSecondsWithRecentReadings()
    {
        using (App app = new App())
        {
            // Nine seconds in, a fresh reading still leaves the status Not Ready. After two more
            // seconds, eleven in all, the same reading makes it Ready with the blue icon.
            app.Do("wait 9", Reading10);
            Assert.Contains("GPS: Not Ready", app.Line("gpsStatusText"));
            app.Do("wait 2", Reading10);
            Assert.Contains("GPS: Ready", app.Line("gpsStatusText"));
            Assert.Contains("image bluegps", app.Line("gpsStatusImage"));
            // Eleven seconds with no new reading send it back to Not Ready with the red icon.
            app.Do("wait 11");
            Assert.Contains("GPS: Not Ready", app.Line("gpsStatusText"));
            Assert.Contains("image redgps", app.Line("gpsStatusImage"));
        }
    }

    [Fact]
    public void TopSpeed_KeepsTheMaximumSavedAndResets()
    {
        using (App app = new App())
        {
            // The second, lower reading of 5 m/s must not lower the top speed, which stays at 10
            // m/s, shown as 36 km/h.
            app.Do("gps 10", "gps 5");
            Assert.Equal("topSpeedText \"36 km/h\"", app.Line("topSpeedText"));
            // The pref holds the top speed in m/s, 10, not the 36 that is shown.
            Assert.Equal("10", app.Pref("topspeed"));
            // A reset must zero both the shown top speed and the saved pref.
            app.Do("send UIObject resetTopSpeed");
            Assert.Equal("topSpeedText \"0 km/h\"", app.Line("topSpeedText"));
            Assert.Equal("0", app.Pref("topspeed"));
        }
    }

    [Fact]
    public void Units_ChosenInSettingsAreSavedAndShown()
    {
        using (App app = new App())
        {
            // The scale page is reached through settings before mph is chosen. 10 m/s is about
            // 22.37 mph and is shown as 22.
            app.Do("gps 10", "send UIObject clickSettings", "send MenuUIObject showScaleCanvas", "send MenuUIObject changeScaleMph");
            Assert.Equal("speedText \"22 mph\"", app.Line("speedText"));
            Assert.Equal("1", app.Pref("speedmode"));
        }
    }

    [Fact]
    public void MeterSwitch_ShowsTheDigitalMeterAndSavesIt()
    {
        using (App app = new App())
        {
            // After the switch the digital text shows 36 with no unit, the speedText line carries
            // no quoted text and the needle is not on screen.
            app.Do("gps 10", "send UIObject switchAnalogDigital");
            Assert.Equal("digitalSpeedText \"36\"", app.Line("digitalSpeedText"));
            Assert.Equal("speedText", app.Line("speedText"));
            Assert.Null(app.Line("NeedleeHead"));
            Assert.Equal("101", app.Pref("metertype"));
        }
    }

    [Fact]
    public void SpeedAlarm_SignShowsAboveTheTypedLimitOnly()
    {
        using (App app = new App())
        {
            // The alarm field is typed empty here, and the sign's text then reads 100 km/h.
            app.Do("send UIObject clickSettings", "send MenuUIObject toggleAlarm", "type alarmSpeedTextField", "send MenuUIObject saveAlarmSpeed");
            Assert.Equal("alarmIconText \"100 km/h\"", app.Line("alarmIconText"));
            // A second pass types 50. The pref keeps it in m/s, 50 / 3.6 ≈ 13.8889, and the
            // comparison is made to four decimal places.
            app.Do("send UIObject clickSettings", "send MenuUIObject showAlarmSpeedCanvas", "type alarmSpeedTextField 50", "send MenuUIObject saveAlarmSpeed");
            Assert.Equal("alarmIconText \"50 km/h\"", app.Line("alarmIconText"));
            Assert.Equal(50 / 3.6f, float.Parse(app.Pref("alarmspeed"), CultureInfo.InvariantCulture), 4);
            // The sign must stay off at 13.9 m/s, which is 50.04 km/h, and appear at 14.2 m/s,
            // which is 51.12 km/h.
            app.Do("gps 13.9");
            Assert.Null(app.Line("alarmobject"));
            app.Do("gps 14.2");
            Assert.Equal("alarmobject", app.Line("alarmobject"));
        }
    }

    [Fact]
    public void Orientation_SwitchLoadsAndPlacesTheLandscapeMeter()
    {
        using (App app = new App())
        {
            // The switch loads the landscape scene of the same theme, places and scales the meter
            // there, and saves "landscape".
            app.Do("send UIObject switchOrientation");
            Assert.StartsWith("scene theme0landscape", app.Do("show"));
            Assert.Equal("Meter position (0.00, 0.80, 0.00) scale (1.40, 1.40, 1.40)", app.Line("Meter"));
            Assert.Equal("Background sprite landscapeSprite scale (4.44, 2.50, 1.00)", app.Line("Background"));
            Assert.Equal("landscape", app.Pref("screenOrientation"));
        }
    }

    [Fact]
    public void Themes_ChosenThemeLoadsAndIsMarkedInSettings()
    {
        using (App app = new App())
        {
            // Choosing theme 2 loads its portrait scene and saves 2. Opening the theme page again
            // then shows 2BG with no image and its own color.
            app.Do("send UIObject clickSettings", "send MenuUIObject showThemesCanvas", "send ThemesObject selectTheme2");
            Assert.StartsWith("scene theme2portrait", app.Do("show"));
            Assert.Equal("2", app.Pref("currenttheme"));
            app.Do("send UIObject clickSettings", "send MenuUIObject showThemesCanvas");
            Assert.Equal("2BG image none RGBA(183, 58, 97, 255)", app.Line("2BG"));
        }
    }

    [Fact]
    public void SettingsMenu_OpensItsPagesAndCloses()
    {
        using (App app = new App())
        {
            // The privacy page opens in the menu scene and hides the settings canvas. The scale
            // page lists the mph choice under its label, and closing settings returns to the
            // theme-0 portrait meter.
            app.Do("send UIObject clickSettings", "send MenuUIObject showPrivacyPolicy");
            Assert.StartsWith("scene menuportrait", app.Do("show"));
            Assert.Equal("privacycanvas canvas shown", app.Line("privacycanvas"));
            Assert.Equal("settingscanvas canvas hidden", app.Line("settingscanvas"));
            app.Do("send MenuUIObject hidePrivacyPolicy", "send MenuUIObject showScaleCanvas");
            Assert.Equal("scalecanvas canvas shown", app.Line("scalecanvas"));
            Assert.Equal("mph \"mph - Miles per hour\"", app.Line("mph"));
            app.Do("send MenuUIObject closeScaleCanvas", "send MenuUIObject closeSettings");
            Assert.StartsWith("scene theme0portrait", app.Do("show"));
        }
    }

    [Fact]
    public void Ads_InterstitialBeforeSettingsAtMostEveryThirtySeconds()
    {
        using (App app = new App())
        {
            // The banner is already logged at start-up, before any command is sent.
            Assert.Contains("[ads] banner YOUR_BANNER_AD_UNIT_ID 320x50 shown at the bottom", app.Log);
            // Waiting 31 seconds passes the thirty-second gap, so opening settings shows and
            // closes an interstitial and then the menu scene comes up.
            app.Do("wait 31", "send UIObject clickSettings");
            Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown full screen", app.Log);
            Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID closed", app.Log);
            Assert.StartsWith("scene menuportrait", app.Do("show"));
            // Opening settings again well within thirty seconds logs TOO SOON instead, and by now
            // the log must also show the banner's removal.
            app.Do("send MenuUIObject closeSettings", "send UIObject switchOrientation", "send UIObject clickSettings");
            Assert.Contains("TOO SOON FOR INTERSTITIAL", app.Log);
            Assert.Contains("[ads] banner YOUR_BANNER_AD_UNIT_ID removed", app.Log);
        }
    }

    [Fact]
    public void RemoveAds_UnpaidFailsAndPaidRemovesAdsForGood()
    {
        using (App app = new App())
        {
            // The store answers unpaid because App's constructor calls SetPaid(false), so the
            // purchase fails and adsremoved is not 1.
            app.Do("send UIObject clickSettings", "send MenuUIObject removeAdsButtonClicked");
            Assert.Equal("MsgboxText \"Purchase Failed - Ads Not Removed\"", app.Line("MsgboxText"));
            Assert.NotEqual("1", app.Pref("adsremoved"));

            // SetPaid is static, and each new App sets it back to false, so this does not carry
            // into later tests.
            StandInStore.SetPaid(true);
            app.Do("send UIObject clickSettings", "send MenuUIObject removeAdsButtonClicked");
            Assert.Equal("MsgboxText \"Purchase Successful - Ads Removed\"", app.Line("MsgboxText"));
            Assert.Equal("1", app.Pref("adsremoved"));

            // Restart starts a new log and keeps the prefs file, so the missing banner and the
            // missing buy button come from the saved pref.
            app.Restart();
            Assert.DoesNotContain("shown at the bottom", app.Log);
            app.Do("send UIObject clickSettings");
            Assert.Null(app.Line("buyNowCornerButton"));
        }
    }

    [Fact]
    public void RestorePurchases_AsksTheStoreOnlyOnApplePlatforms()
    {
        using (App app = new App())
        {
            // On the default LinuxPlayer platform the restore is refused before the store is
            // asked.
            app.Do("send UIObject clickSettings", "send MenuUIObject restoreAllPurchases");
            Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer", app.Log);
            // On iPhone the store answers on a later frame. Unpaid, it restores no product but
            // still reports true.
            Application.platform = RuntimePlatform.IPhonePlayer;
            app.Do("send UIObject clickSettings", "send MenuUIObject restoreAllPurchases");
            Assert.Contains("RestorePurchases continuing: True", app.Log);
        }
    }

    [Fact]
    public void MessageBox_ShowsAndHides()
    {
        using (App app = new App())
        {
            // The script is called directly, outside any command, and hideMessageBox then arrives
            // as a message to its object.
            GameObject.Find("ControllerObject").GetComponent<CentralController>().showMessageBox("Title", "Body");
            Assert.Equal("MsgBoxCanvas canvas shown", app.Line("MsgBoxCanvas"));
            Assert.Equal("MsgboxTitle \"Title\"", app.Line("MsgboxTitle"));
            app.Do("send ControllerObject hideMessageBox");
            Assert.Equal("MsgBoxCanvas canvas hidden", app.Line("MsgBoxCanvas"));
        }
    }

    [Fact]
    public void Languages_SystemLanguageOrLocalePicksTheTableAndArabicIsShaped()
    {
        // CurrentUICulture is process-wide, so it is saved here and restored in finally for the
        // tests that follow.
        CultureInfo before = CultureInfo.CurrentUICulture;
        try
        {
            // Each App is made after its culture is set, so each run starts under that language,
            // and the expected texts are compared exactly as written.
            CultureInfo.CurrentUICulture = new CultureInfo("ar-EG");
            using (App app = new App())
            {
                Assert.Equal("gpsStatusText \"GPS: \uFEB0\uFEEB\uFE8E\uFE9F \uFEAE\uFEF4\uFECF\"", app.Line("gpsStatusText"));
                Assert.Equal("speedText \"\uFE94\uFECB\uFE8E\uFEB3 / \uFEE2\uFEDB \u0660\"", app.Line("speedText"));
                Assert.Equal("ArabicTextMesh \"\uFE94\uFECB\uFEAE\uFEB4\uFEDF\uFE8D \uFEA9\uFE8D\uFEAA\uFECB\"", app.Line("ArabicTextMesh"));
                Assert.Equal("ArabicText \"\uFEEF\uFEEE\uFEBC\uFED8\uFEDF\uFE8D \uFE94\uFECB\uFEAE\uFEB4\uFEDF\uFE8D\"", app.Line("ArabicText"));
            }
            CultureInfo.CurrentUICulture = new CultureInfo("ur-PK");
            using (App app = new App())
                Assert.Equal("labelTopSpeed \"\uFEAD\uFE8E\uFE98\uFED3\u200C\u200E\u200C\uFEAD \uFBA6\uFEA9\uFE8E\uFBFE\uFEAF \uFBAF\uFEB3 \uFBA6\uFEA9\uFE8E\uFBFE\uFEAF\"", app.Line("labelTopSpeed"));
            CultureInfo.CurrentUICulture = new CultureInfo("hi-IN");
            using (App app = new App())
                Assert.Equal("gpsStatusText \"GPS: तैयार नहीं\"", app.Line("gpsStatusText"));
        }
        finally
        {
            CultureInfo.CurrentUICulture = before;
        }
    }

    [Fact]
    public void Settings_OutliveARestart()
    {
        using (App app = new App())
        {
            // Meter type, orientation and theme are all changed before the restart, which reuses
            // the same prefs file. gps 10 fills the digital text so the saved meter type shows.
            app.Do("send UIObject switchAnalogDigital", "send UIObject switchOrientation", "send UIObject clickSettings",
                "send MenuUIObject showThemesCanvas", "send ThemesObject selectTheme3");
            app.Restart();
            app.Do("gps 10");
            Assert.StartsWith("scene theme3landscape", app.Do("show"));
            Assert.Equal("digitalSpeedText \"36\"", app.Line("digitalSpeedText"));
        }
    }

    [Fact]
    public void ScreenHelpers_FitTheArtTurnTheIconAndShowTheNotice()
    {
        using (App app = new App())
        {
            // Background and dial are already fitted at start. The notice canvas stays hidden
            // until the first reading, and that reading also turns the rotating icon.
            Assert.Equal("Background sprite portraitSprite scale (1.41, 2.50, 1.00)", app.Line("Background"));
            Assert.Equal("Dial sprite dial position (0.00, 1.42, 0.00) scale (1.34, 1.34, 1.00)", app.Line("Dial"));
            Assert.Equal("CovidCanvas canvas hidden", app.Line("CovidCanvas"));
            string before = app.Line("RotatingIcon");
            app.Do("gps 10");
            Assert.NotEqual(before, app.Line("RotatingIcon"));
            Assert.Equal("CovidCanvas canvas shown", app.Line("CovidCanvas"));
        }
    }

    [Fact]
    public void GpsPermissionRetry_QuitsTheApp()
    {
        using (App app = new App())
        {
            app.Do("send GPSPermissionObject retryGpsPermission");
            Assert.True(Host.quit);
        }
    }

    [Fact]
    public void Analytics_ScreensAndEventsReachTheLog()
    {
        using (App app = new App())
        {
            // Resetting the top speed logs an analytics event ending in its new value, 0, and
            // opening settings logs the Settings screen.
            app.Do("send UIObject resetTopSpeed", "send UIObject clickSettings");
            Assert.Contains("Analytics event: Speed, Top, Reset, 0", app.Log);
            Assert.Contains("Analytics screen: Settings", app.Log);
        }
    }
}
