/*
 * Gives UI buttons parameterless handlers for themes 0 to 3. Each forwards to selectTheme, which
 * records the index and loads that theme's scene.
 */
using Boomlagoon.JSON;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class ThemeUIScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    

    public void selectTheme0()
    {
        selectTheme(0);
    }

    public void selectTheme1()
    {
        selectTheme(1);
    }


    public void selectTheme2()
    {
        selectTheme(2);
    }

    public void selectTheme3()
    {
        selectTheme(3);
    }

    public void selectTheme(int id)
    {
        UnityEngine.Debug.Log("Selected theme is " + id);
        // Set before gotoTheme because gotoTheme saves selectedThemeIndex, not its id argument.
        ThemesScript.selectedThemeIndex = id;
        ThemesScript.gotoTheme(id);
    }
}
