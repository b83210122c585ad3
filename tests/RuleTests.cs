/*
 * Checks the speedometer's core rules through a running app that is driven by commands and by
 * direct calls on the scripts' static members. It covers speed conversion both ways, the defaults
 * that saved preferences load to, and how GPS readings update the current speed, the top speed and
 * the GPS status. It also covers the spacing between interstitial ads, translated words and
 * digits, scene choice from the saved orientation, and entry of the alarm limit. Each test after
 * the first opens its own App inside a using block, so its changes are disposed before the next
 * test.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules the features rest on, through the scripts of a running app.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// The input is in m/s. Expected results show rounding to whole numbers: 10 m/s gives 22 mph
    /// (22.37) and 32.8 ft/s gives 33. Mode 7 is not a known mode, and for it 9.6 is expected to
    /// come back as 9, not 10.
    /// </summary>
    [Fact]
    public void ConvertSpeedAndToMps_EachModeAndAnUnknownOne()
    {
        Assert.Equal(36, SpeedometerDaemonScript.convertSpeed(10, SpeedometerDaemonScript.KMPH_MODE));
        Assert.Equal(22, SpeedometerDaemonScript.convertSpeed(10, SpeedometerDaemonScript.MPH_MODE));
        Assert.Equal(10, SpeedometerDaemonScript.convertSpeed(9.6f, SpeedometerDaemonScript.MPS_MODE));
        Assert.Equal(19, SpeedometerDaemonScript.convertSpeed(10, SpeedometerDaemonScript.KNOTS_MODE));
        Assert.Equal(33, SpeedometerDaemonScript.convertSpeed(10, SpeedometerDaemonScript.FTPS_MODE));
        Assert.Equal(9, SpeedometerDaemonScript.convertSpeed(9.6f, 7));

        // toMps reverses convertSpeed within four decimal places, so 36 km/h / 3.6 gives 10 m/s.
        // An unknown mode returns its input unchanged.
        Assert.Equal(10, SpeedometerDaemonScript.toMps(36, SpeedometerDaemonScript.KMPH_MODE), 4);
        Assert.Equal(10, SpeedometerDaemonScript.toMps(22.369363f, SpeedometerDaemonScript.MPH_MODE), 4);
        Assert.Equal(10, SpeedometerDaemonScript.toMps(10, SpeedometerDaemonScript.MPS_MODE), 4);
        Assert.Equal(10, SpeedometerDaemonScript.toMps(19.43844f, SpeedometerDaemonScript.KNOTS_MODE), 4);
        Assert.Equal(10, SpeedometerDaemonScript.toMps(32.8084f, SpeedometerDaemonScript.FTPS_MODE), 4);
        Assert.Equal(9.6f, SpeedometerDaemonScript.toMps(9.6f, 7));
    }

    [Fact]
    public void LoadData_DefaultsAndAStoredAdsRemovedOtherThanZeroOrOne()
    {
        using (App app = new App())
        {
            Assert.Equal(0, SpeedometerDaemonScript.topSpeed);
            Assert.False(SpeedometerDaemonScript.alarmstatus);
            // The default alarm limit of 27.7777777 m/s is 100 km/h, which is the value the alarm
            // entry field shows later.
            Assert.Equal(27.7777777f, SpeedometerDaemonScript.alarmspeed);
            Assert.Equal(SpeedometerDaemonScript.KMPH_MODE, SpeedometerDaemonScript.speedmode);
            Assert.Equal(SpeedometerDaemonScript.METER_ANALOG, SpeedometerDaemonScript.metertype);
            Assert.Equal("portrait", SpeedometerDaemonScript.orientation);

            // A stored value of 5 does not clear a flag that is already true when loadData runs.
            // It also gives false on a fresh start, so only a stored 1 turns ads off.
            PlayerPrefs.SetInt("adsremoved", 5);
            SpeedometerDaemonScript.adsremoved = true;
            SpeedometerDaemonScript.loadData();
            Assert.True(SpeedometerDaemonScript.adsremoved);
            app.Restart();
            Assert.False(SpeedometerDaemonScript.adsremoved);
        }
    }

    [Fact]
    public void GpsSpeedUpdate_NoReadingUnparseableAndNewMaximum()
    {
        using (App app = new App())
        {
            SpeedometerDaemonScript daemon = GameObject.Find("SpeedometerDaemon").GetComponent<SpeedometerDaemonScript>();
            // The reading is in m/s: 10 is shown as 36 in the default km/h mode, and the top speed
            // is stored in m/s as "10".
            daemon.gpsSpeedUpdate("10");
            Assert.Equal(36, SpeedometerDaemonScript.speed);
            Assert.Equal("10", app.Pref("topspeed"));

            // Surrounding spaces are trimmed and -1 is parsed as "no reading". It zeroes the speed
            // and marks GPS not ready, but it keeps the top speed.
            daemon.gpsSpeedUpdate(" -1 ");
            Assert.Equal(SpeedometerDaemonScript.GPS_NOTREADY, SpeedometerDaemonScript.gpsstatus);
            Assert.Equal(0, SpeedometerDaemonScript.speed);
            Assert.Equal(10, SpeedometerDaemonScript.topSpeed);

            daemon.gpsSpeedUpdate("5");
            // Text that does not parse leaves the last good speed of 5 m/s (18 km/h) and keeps the
            // status ready. Because 5 is below 10, the stored top speed does not change.
            daemon.gpsSpeedUpdate("fast");
            Assert.Equal(SpeedometerDaemonScript.GPS_READY, SpeedometerDaemonScript.gpsstatus);
            Assert.Equal(18, SpeedometerDaemonScript.speed);
            Assert.Equal("10", app.Pref("topspeed"));
        }
    }

    [Fact]
    public void GpsStatus_ReadingsOlderThanTenSecondsAndASceneLoadMeanNotReady()
    {
        using (App app = new App())
        {
            // The first 12 seconds keep the reading apart from app start. The reading then counts
            // as fresh at 9.9 s and as stale at 10.1 s.
            app.Do("wait 12", "gps 10", "wait 9.9");
            Assert.Equal(SpeedometerDaemonScript.GPS_READY, SpeedometerDaemonScript.gpsstatus);
            app.Do("wait 0.2");
            Assert.Equal(SpeedometerDaemonScript.GPS_NOTREADY, SpeedometerDaemonScript.gpsstatus);
            app.Do("gps 11");
            Assert.Equal(SpeedometerDaemonScript.GPS_READY, SpeedometerDaemonScript.gpsstatus);
            // Switching orientation loads a scene, and after that the status reads not ready even
            // though the last reading was recent.
            app.Do("send UIObject switchOrientation");
            Assert.Equal(SpeedometerDaemonScript.GPS_NOTREADY, SpeedometerDaemonScript.gpsstatus);
        }
    }

    [Fact]
    public void Interstitial_RefusedBeforeThirtySecondsFromTheLastOne()
    {
        using (App app = new App())
        {
            // Calls happen at 0, 30, 59 and 60.1 seconds. The calls at 0 and 59 are refused: the
            // first falls within 30 seconds of start, and the other comes 29 seconds after the ad
            // at 30. Splitting the log and subtracting one counts how often each message appears.
            AdScript.showIntersitital(AdScript.NONE);
            app.Do("wait 30");
            AdScript.showIntersitital(AdScript.NONE);
            app.Do("wait 29");
            AdScript.showIntersitital(AdScript.NONE);
            Assert.Equal(2, app.Log.Split("TOO SOON").Length - 1);
            app.Do("wait 1.1");
            AdScript.showIntersitital(AdScript.NONE);
            Assert.Equal(2, app.Log.Split("Interstitial Ad Shown").Length - 1);
            // Showing an ad does not change the active scene.
            Assert.StartsWith("scene theme0portrait", app.Do("show"));
        }
    }

    [Fact]
    public void GetWord_EachTableUnknownLanguageAndFirstMatch()
    {
        using (App app = new App())
        {
            Assert.Equal("Speedometer", TranslationScript.getWord("Speedometer", TranslationScript.LANGUAGE_ENGLISH));
            Assert.Equal("Спидометр", TranslationScript.getWord("Speedometer", TranslationScript.LANGUAGE_RUSSIAN));
            Assert.Equal("Compteur de vitesse", TranslationScript.getWord("Speedometer", TranslationScript.LANGUAGE_FRENCH));
            Assert.Equal("速度计", TranslationScript.getWord("Speedometer", TranslationScript.LANGUAGE_CHINESE));
            Assert.Equal("Spidometer", TranslationScript.getWord("Speedometer", TranslationScript.LANGUAGE_INDONESIAN));
            Assert.Equal("Velocidade", TranslationScript.getWord("Speed", TranslationScript.LANGUAGE_PORTUGUESE));
            Assert.Equal("गति", TranslationScript.getWord("Speed", TranslationScript.LANGUAGE_HINDI));
            Assert.Equal("速度", TranslationScript.getWord("Speed", TranslationScript.LANGUAGE_JAPNESE));
            // Arabic and Urdu come shaped and in visual order, with lam-alef joined, Latin runs kept.
            Assert.Equal("\uFE95\uFE8E\uFEE7\uFEFC\uFECB\uFEF9\uFE8D \uFE94\uFEDF\uFE8D\uFEAF\uFE87",
                TranslationScript.getWord("Remove Ads", TranslationScript.LANGUAGE_ARABIC));
            Assert.Equal("\uFED2\uFEF4\uFECC\uFEBF GPS \u0640\uFEDF\uFE8D", TranslationScript.getWord("GPS Weak", TranslationScript.LANGUAGE_ARABIC));
            Assert.Equal("knots - \uFB66\uFE8E\uFEE7", TranslationScript.getWord("Knots", TranslationScript.LANGUAGE_URDU));

            // For an unknown language code the key itself comes back.
            Assert.Equal("Speed", TranslationScript.getWord("Speed", 42));
            // Multi-word keys map to their own phrase, not to a translation of a shorter key such
            // as "Speed" found inside them.
            Assert.Equal("Сменить тему", TranslationScript.getWord("Change Theme", TranslationScript.LANGUAGE_RUSSIAN));
            Assert.Equal("速度警报已解除", TranslationScript.getWord("Speed Alarm Disabled", TranslationScript.LANGUAGE_CHINESE));
        }
    }

    [Fact]
    public void GetNumber_ArabicDigitsOnlyForArabic()
    {
        using (App app = new App())
        {
            TranslationScript.currentLanguage = TranslationScript.LANGUAGE_ARABIC;
            // Only Arabic maps each digit to its Arabic-Indic form. Urdu keeps ASCII digits.
            Assert.Equal("\u0661\u0662\u0660", TranslationScript.getNumber(120));
            TranslationScript.currentLanguage = TranslationScript.LANGUAGE_URDU;
            Assert.Equal("120", TranslationScript.getNumber(120));
        }
    }

    [Fact]
    public void GotoTheme_SceneNameFollowsTheSavedOrientation()
    {
        using (App app = new App())
        {
            ThemesScript.selectedThemeIndex = 1;
            ThemesScript.gotoTheme(1);
            // The scene loads only after a frame runs, so an empty command is issued before the
            // active scene is read.
            app.Do("");
            Assert.Equal("theme1portrait", SceneManager.GetActiveScene().name);
            PlayerPrefs.SetString("screenOrientation", "landscape");
            ThemesScript.gotoTheme(1);
            app.Do("");
            Assert.Equal("theme1landscape", SceneManager.GetActiveScene().name);
            // With an orientation that is neither portrait nor landscape and a theme index of 2,
            // nothing loads. The scene stays theme1landscape, and the saved current theme stays
            // "1".
            PlayerPrefs.SetString("screenOrientation", "sideways");
            ThemesScript.gotoTheme(2);
            app.Do("");
            Assert.Equal("theme1landscape", SceneManager.GetActiveScene().name);
            Assert.Equal("1", app.Pref("currenttheme"));
        }
    }

    [Fact]
    public void AlarmEntry_EmptyOrNotANumberLeavesTheLimit()
    {
        using (App app = new App())
        {
            app.Do("send UIObject showAlarmSpeedCanvas");
            // The field shows the stored m/s limit in the current km/h mode, in brackets.
            Assert.Equal("alarmSpeedTextField [100]", app.Line("alarmSpeedTextField"));
            // An empty entry and a non-numeric entry are both saved. Neither one changes the
            // limit, but each save still hides the canvas.
            app.Do("type alarmSpeedTextField", "send UIObject saveAlarmSpeed", "send UIObject showAlarmSpeedCanvas", "type alarmSpeedTextField ten", "send UIObject saveAlarmSpeed");
            Assert.Equal(27.7777777f, SpeedometerDaemonScript.alarmspeed);
            Assert.Equal("alarmspeedcanvas canvas hidden", app.Line("alarmspeedcanvas"));
            app.Do("send UIObject showAlarmSpeedCanvas", "type alarmSpeedTextField 80.5", "send UIObject saveAlarmSpeed");
            // 80.5 km/h is stored in m/s as 80.5 / 3.6, about 22.36.
            Assert.Equal(80.5f / 3.6f, SpeedometerDaemonScript.alarmspeed, 4);
            Assert.Equal("alarmspeedcanvas canvas hidden", app.Line("alarmspeedcanvas"));
        }
    }
}
