using UnityEngine;
using System.Collections;
using UnityEngine.Android;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GPSPermissionSeeker : MonoBehaviour
{
    private string alertTitle;

    private string alertBody;

    public Button msgboxok;
    public Text msgtitle;
    public Text msgbody;

    public Canvas theError;

    // Start is called before the first frame update
    IEnumerator Start ()
    {
        // Start only acts when fine location is not yet granted; with the permission already held
        // it does nothing and the current scene stays.
        if (!Permission.HasUserAuthorizedPermission(Permission.FineLocation))
            {
                // The user does not have Fine Location permission.
                // This prompts the user to grant permission to enable GPS fixes.
                Permission.RequestUserPermission(Permission.FineLocation);
                // The scene loads right after the request, without waiting for the user's answer,
                // so the portrait scene of theme 0 opens whatever the choice.
                SceneManager.LoadScene("theme0portrait");
                yield break;
            }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Retrying quits the app, so the permission is asked again on the next launch.
    /// </summary>
    public void retryGpsPermission(){
        Application.Quit();
        return;
    }
    //script for popup message
    private void showError(string title, string msg)
    {
        msgtitle.text = title;
        msgbody.text = msg;
        theError.enabled = true;

    }

    //envia uma mensagem para o console
    void setMessage(string s)
    {
        print(s);
        Debug.Log(s);

    }


}
