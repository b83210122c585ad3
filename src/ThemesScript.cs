/*
 * Holds the selected theme index shared across scenes and loads the scene for a theme. The four
 * Theme entries built in Start are kept only in a private array.
 */
using Boomlagoon.JSON;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

// add this to object
public class ThemesScript : MonoBehaviour {

    private Theme[] themes;
    public static int selectedThemeIndex;


    // Use this for initialization
    void Start () {
        themes = new Theme[4];
        themes[0]= new Theme("Classic", "Classic blue gradient background theme.",0);
        themes[1] = new Theme("Original Black", "Desc",1);
        themes[2] = new Theme("Classic", "Desc",2);
        themes[3] = new Theme("Red and Black", "Desc",3);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public static void gotoTheme(int id)
    {
        // The scene name joins "theme", the id and the stored orientation, e.g. id 2 in portrait
        // gives "theme2portrait". Any orientation other than the two known strings leaves the name
        // empty.
        string sceneToLoad = "";
        string orientation = "portrait";
        if (PlayerPrefs.HasKey("screenOrientation"))
        {
            orientation = PlayerPrefs.GetString("screenOrientation");
        }
        else
        {
            UnityEngine.Debug.Log("***** NO Orientation found in player prefs. Using portrait by default");
        }
        if (orientation.Equals("portrait"))
        {
            sceneToLoad = "theme" + id + "portrait";
        }
        else if (orientation.Equals("landscape"))
        {
            sceneToLoad = "theme" + id + "landscape";
        }
        Debug.Log("Going to scene" + sceneToLoad);

        // Saves selectedThemeIndex rather than id, so callers must set the index first, as
        // selectTheme does.
        PlayerPrefs.SetInt("currenttheme", selectedThemeIndex);

        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneToLoad);
    }

}
