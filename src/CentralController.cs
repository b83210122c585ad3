/*
 * Holds the message box canvas and its title and text fields, finding them by object name when
 * they are not set in the inspector, and shows or hides the box on request. Analytics calls only
 * write to the debug log, and destroying this object destroys the shared ad banner.
 */
using UnityEngine;
using UnityEngine.UI;

public class CentralController : MonoBehaviour
{

    public Canvas msgboxCanvas;
    public Text msboxTitle;
    public Text msboxText;

    public void Start()
    {

        // Lookups run only for fields left unassigned, so inspector references take priority.
        if (msgboxCanvas == null)
            msgboxCanvas = GameObject.Find("MsgBoxCanvas").GetComponent<Canvas>();
        if (msboxText == null)
            msboxText = GameObject.Find("MsgboxText").GetComponent<Text>();
        if (msboxTitle == null)
            msboxTitle = GameObject.Find("MsgboxTitle").GetComponent<Text>();
    }


    public void Update()
    {

    }

    public void LogScreen(string screen)
    {
        Debug.Log("Analytics screen: " + screen);
    }

    /**
	 * log an Event for analytics
	 **/
    public void LogEvent(string catagory, string action, string tag, long value)
    {
        Debug.Log("Analytics event: " + catagory + ", " + action + ", " + tag + ", " + value);
    }

    public void showMessageBox(string title, string txt)
    {
        Debug.Log("********** SHOW MESSAGE BOX CALLED"  + title + "---" + txt);
        // Repeated here so the box still works when called before this object's Start has filled
        // the fields.
        if (msboxText == null)
            msboxText = GameObject.Find("MsgboxText").GetComponent<Text>();
        if (msboxTitle == null)
            msboxTitle = GameObject.Find("MsgboxTitle").GetComponent<Text>();
        msboxTitle.text = title;
        msboxText.text = txt;
        if (msgboxCanvas == null)
        {
            Debug.Log("DAmn its null");
            msgboxCanvas = GameObject.Find("MsgBoxCanvas").GetComponent<Canvas>();
            if (msgboxCanvas == null)
            {
                Debug.Log("DAmn its stil null");
            }
            else
            {
                Debug.Log("Not null now ");
                msgboxCanvas.enabled = true;
            }
        }
        else
        {
            msgboxCanvas.enabled = true;
        }
        Debug.Log("********** 3");
    }
    public void hideMessageBox()
    {
        // Relies on the canvas reference having been found by Start or showMessageBox.
        msgboxCanvas.enabled = false;
    }

    void OnDestroy()
    {
        Debug.Log("*******DESTROYING BANNER***********");
        // The banner is static in AdScript, so this releases it for every instance.
        AdScript.destroyBanner();
    }
}
