/*
 * Builds each scene in code when the host loads it. Register maps the eight theme scene names to
 * BuildTheme and the two menu names to BuildMenu. A build clears the record of used names, makes
 * objects with Make, sets some script fields by hand, and passes scripts to Fill, which reflects
 * over their public fields and makes a named object for each empty one. Fill skips fields already
 * set and chooses names against everything made so far in the build, so the order of the steps
 * decides both the links between objects and their names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes in code, as the scene files would hold them: the objects the scripts look up by
/// name, and each script's public fields filled with objects of the fields' types.
/// </summary>
public static class Scenes
{
    // The canvas each filled field's object sits on, by field name.
    static readonly Dictionary<string, string> canvasOf = new Dictionary<string, string>
    {
        { "alarmSpeedTextField", "alarmspeedcanvas" }, { "labelEnterAlarmSpeed", "alarmspeedcanvas" },
        { "labelSetAlarmSpeed", "alarmspeedcanvas" }, { "labelButtonOk", "alarmspeedcanvas" },
        { "msgboxok", "theError" }, { "msgtitle", "theError" }, { "msgbody", "theError" },
        { "menuScaleText", "settingscanvas" }, { "alarmEnableDisableButtonText", "settingscanvas" },
        { "restorePurchasesButton", "settingscanvas" }, { "buyNowCornerButton", "settingscanvas" },
        { "buyNowCornerButtonText", "settingscanvas" }, { "themesButtonText", "settingscanvas" },
        { "kmph", "scalecanvas" }, { "mph", "scalecanvas" }, { "mps", "scalecanvas" },
        { "knots", "scalecanvas" }, { "fps", "scalecanvas" }
    };

    // Canvases a scene opens with shown; every other canvas starts hidden.
    static readonly HashSet<string> shownCanvases = new HashSet<string> { "mainCanvas", "settingscanvas" };

    /// <summary>
    /// Every object name made in the current build, so Fill can tell when a field's name is already
    /// taken; each build starts it afresh.
    /// </summary>
    static HashSet<string> names;

    public static void Register()
    {
        // Themes 0 to 3, each in portrait and landscape, all built from the same layout.
        for (int theme = 0; theme < 4; theme++)
        {
            Host.RegisterScene("theme" + theme + "portrait", BuildTheme);
            Host.RegisterScene("theme" + theme + "landscape", BuildTheme);
        }
        Host.RegisterScene("menuportrait", BuildMenu);
        Host.RegisterScene("menulandscape", BuildMenu);
    }

    /// <summary>
    /// The theme scenes share one layout; the themes differ only in art.
    /// </summary>
    static void BuildTheme()
    {
        names = new HashSet<string>();
        Make("TranslationObject").AddComponent<TranslationScript>();
        Make("GPSiOS").AddComponent<GPSiOS>();
        GameObject daemon = Make("SpeedometerDaemon");
        daemon.AddComponent<SpeedometerDaemonScript>();
        GameObject controller = MakeController();
        Make("IAPObject").AddComponent<PurchaseScript>();
        AdScript ads = Make("AdObject").AddComponent<AdScript>();
        // AdScript is never passed to Fill, so its controller link is set here.
        ads.controllerObject = controller;
        Fill(Make("GPSPermissionObject").AddComponent<GPSPermissionSeeker>());
        Make("Main Camera").AddComponent<Camera>();
        Make("portraitCamera");
        Make("landscapeCamera");
        GameObject background = Make("Background");
        background.AddComponent<SpriteRenderer>().sprite = new Sprite("background", 4, 4);
        Fill(background.AddComponent<BGScript>());
        GameObject dial = Make("Dial");
        dial.AddComponent<SpriteRenderer>().sprite = new Sprite("dial", 4, 4);
        dial.AddComponent<MeterScript>();
        Fill(Make("UIObject").AddComponent<UIScript>());
        GameObject needle = Make("NeedleeHead");
        GPSAndroidHandler android = Make("GPSAndroidObject").AddComponent<GPSAndroidHandler>();
        android.daemon = daemon;
        android.needle = needle;
        // Set before Fill, which skips fields that aren't null, so the meter keeps the dial and
        // needle made above and only its other empty fields get new objects.
        NeedleScript meter = Make("Meter").AddComponent<NeedleScript>();
        meter.analogmeter = dial;
        meter.needle = needle;
        Fill(meter);
        GameObject covid = Make("CovidCanvas");
        covid.AddComponent<Canvas>();
        covid.AddComponent<covidScript>();
        Make("RotatingIcon").AddComponent<roateIconMain>();
        Fill(Make("SpeedTestObject").AddComponent<SpeedTest>());
        GameObject mesh = Make("ArabicTextMesh");
        mesh.AddComponent<TextMesh>();
        mesh.AddComponent<Fix3dTextCS>().text = "عداد السرعة";
        GameObject label = Make("ArabicText");
        label.AddComponent<Text>();
        label.AddComponent<FixGUITextCS>().text = "السرعة القصوى";
    }

    static void BuildMenu()
    {
        names = new HashSet<string>();
        MakeController();
        GameObject iap = Make("IAPObject");
        iap.AddComponent<PurchaseScript>();
        MenuUIScript menu = Make("MenuUIObject").AddComponent<MenuUIScript>();
        menu.iap = iap;
        Fill(menu);
        Fill(Make("SettingsObject").AddComponent<SettingsContorller>());
        GameObject themes = Make("ThemesObject");
        themes.AddComponent<ThemesScript>();
        themes.AddComponent<ThemeUIScript>();
        // Runs after Fill(menu), which fills themesCanvas if it started empty; the four children
        // 0BG to 3BG are parented to it.
        for (int theme = 0; theme < 4; theme++)
            Make(theme + "BG", menu.themesCanvas.transform).AddComponent<Image>();
    }

    // CentralController's own fields stay empty for its Start to find by name.
    static GameObject MakeController()
    {
        GameObject controller = Make("ControllerObject");
        controller.AddComponent<CentralController>();
        // The message box canvas starts disabled, so Show leaves out the text of its two children
        // until something enables it.
        GameObject box = Make("MsgBoxCanvas");
        box.AddComponent<Canvas>().enabled = false;
        Make("MsgboxTitle", box.transform).AddComponent<Text>();
        Make("MsgboxText", box.transform).AddComponent<Text>();
        return controller;
    }

    static GameObject Make(string name, Transform parent = null)
    {
        // Adding a name twice is allowed; Make still creates a second object with the same name.
        names.Add(name);
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Fills the script's empty public fields of Unity types, each with an object named after the
    /// field, or after the script and the field where another script took that name first.
    /// </summary>
    static void Fill(MonoBehaviour script)
    {
        // Canvases first, so the objects on them find them.
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
            .OrderBy(f => f.FieldType != typeof(Canvas)))
        {
            // Leaves alone fields already set and fields whose type is not a UnityEngine Object,
            // such as strings and numbers.
            if (field.GetValue(script) != null || !typeof(Object).IsAssignableFrom(field.FieldType))
                continue;
            // For example, if UIScript already made an object for a field named label, a later
            // script's field label gets an object named after that script plus ".label"; canvasOf
            // and shownCanvases still look up the plain field name.
            string name = names.Contains(field.Name) ? script.GetType().Name + "." + field.Name : field.Name;
            if (field.FieldType == typeof(Sprite))
            {
                // A sprite needs no object: only its name is reserved, and the field gets a 4 by 4
                // placeholder.
                names.Add(name);
                field.SetValue(script, new Sprite(name, 4, 4));
                continue;
            }
            string canvas;
            // GameObject.Find must reach the canvas by now, either because it was made earlier in
            // this Fill (canvas fields come first) or by an earlier Fill; a field not listed in
            // canvasOf gets no parent.
            Transform parent = canvasOf.TryGetValue(field.Name, out canvas) ? GameObject.Find(canvas).transform : null;
            GameObject go = Make(name, parent);
            Component component = null;
            if (field.FieldType == typeof(Text))
                component = go.AddComponent<Text>();
            else if (field.FieldType == typeof(InputField))
                component = go.AddComponent<InputField>();
            else if (field.FieldType == typeof(Canvas))
            {
                Canvas shown = go.AddComponent<Canvas>();
                // Only mainCanvas and settingscanvas start enabled, and Show hides text, inputs
                // and images under a disabled canvas.
                shown.enabled = shownCanvases.Contains(field.Name);
                component = shown;
            }
            else if (field.FieldType == typeof(Image) || field.FieldType == typeof(Button))
            {
                // A button gets an Image and a CanvasRenderer, as an image does, so Show prints
                // its picture and alpha; the field then takes the Button.
                component = go.AddComponent<Image>();
                go.AddComponent<CanvasRenderer>();
                if (field.FieldType == typeof(Button))
                    component = go.AddComponent<Button>();
            }
            // A GameObject field takes the object itself. Any other type that matched no branch
            // above still gets its object made, but its field is set to null.
            field.SetValue(script, field.FieldType == typeof(GameObject) ? go : component);
        }
    }
}
