using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player for the scripts: loads theme0portrait, then takes one command a line from
/// standard input and runs a frame after each. The screen goes to standard output, the log to
/// standard error.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Start(args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "speedometer", "prefs.txt"));
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
            Host.Run(() => Execute(line, Console.Out));
        return 0;
    }

    /// <summary>
    /// A new run of the app, with its settings in the given file.
    /// </summary>
    public static void Start(string prefsPath)
    {
        Host.Reset(prefsPath);
        Scenes.Register();
        Host.Load("theme0portrait");
        Settle();
    }

    /// <summary>
    /// One command: send OBJECT METHOD [TEXT], type OBJECT TEXT, gps SPEED, wait SECONDS or show.
    /// </summary>
    public static void Execute(string line, TextWriter screen)
    {
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "send":
                string[] parts = rest.Split(' ', 3);
                Host.Run(() => Find(parts[0]).SendMessage(parts[1], parts.Length > 2 ? parts[2] : null));
                break;
            case "type":
                string[] field = rest.Split(' ', 2);
                Host.Run(() => Find(field[0]).GetComponent<InputField>().text = field.Length > 1 ? field[1] : "");
                break;
            case "gps":
                Host.locationSpeed = float.Parse(rest, CultureInfo.InvariantCulture);
                break;
            case "wait":
                for (int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) * 60); frames > 1 && !Host.quit; frames--)
                    Host.Frame();
                break;
            case "show":
                Show(screen);
                break;
            case "":
                break;
            default:
                Debug.Log("Unknown command: " + line);
                return;
        }
        if (!Host.quit)
            Settle();
    }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
            throw new ArgumentException("No active object named " + name);
        return go;
    }

    // Runs a frame, and one more after each scene load, so a new scene has started.
    static void Settle()
    {
        for (int i = 0; Host.Frame() && i < 10; i++)
        {
        }
    }

    /// <summary>
    /// Prints the scene's name, then each active object with what it shows.
    /// </summary>
    public static void Show(TextWriter screen)
    {
        screen.WriteLine("scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        foreach (GameObject go in Host.sceneObjects)
        {
            if (!go.activeInHierarchy)
                continue;
            StringBuilder line = new StringBuilder(go.name);
            Canvas canvas = go.GetComponent<Canvas>();
            if (canvas != null)
                line.Append(canvas.enabled ? " canvas shown" : " canvas hidden");
            bool visible = OnShownCanvas(go.transform.parent);
            Text text = go.GetComponent<Text>();
            if (text != null && text.enabled && visible)
                line.Append(" \"" + text.text + "\"");
            InputField input = go.GetComponent<InputField>();
            if (input != null && input.enabled && visible)
                line.Append(" [" + input.text + "]");
            TextMesh mesh = go.GetComponent<TextMesh>();
            if (mesh != null)
                line.Append(" \"" + mesh.text + "\"");
            Image image = go.GetComponent<Image>();
            if (image != null && image.enabled && visible)
                line.Append(" image " + (image.sprite == null ? "none" : image.sprite.name) + " " + image.color);
            CanvasRenderer renderer = go.GetComponent<CanvasRenderer>();
            if (renderer != null && renderer.alpha != 1)
                line.Append(" alpha " + renderer.alpha);
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.sprite != null)
                line.Append(" sprite " + sprite.sprite.name);
            if (go.transform.setPosition != null)
                line.Append(" position " + go.transform.position);
            if (go.transform.setScale != null)
                line.Append(" scale " + go.transform.localScale);
            if (go.transform.setAngles != null)
                line.Append(" angle " + go.transform.eulerAngles);
            screen.WriteLine(line);
        }
    }

    static bool OnShownCanvas(Transform parent)
    {
        for (; parent != null; parent = parent.parent)
        {
            Canvas canvas = parent.GetComponent<Canvas>();
            if (canvas != null && !canvas.enabled)
                return false;
        }
        return true;
    }
}
