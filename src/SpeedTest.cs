/*
 * Subscribes to the GPSiOS singleton's events on Awake, writing each speed string to a UI text and
 * logging location and full data updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedTest : MonoBehaviour
{

    #region PRIVATE MEMBERS
    #endregion
    public Text speedText;



    #region UNITY CALLBACKS
    void Awake()
    {
        speedText.text = "Initializing. . .";
        // Instance looks up a GPSiOS object in the scene if none is cached yet.
        GPSiOS.Instance.OnSpeed += SpeedUpdate;
        GPSiOS.Instance.OnLocation += data =>
        {
            Debug.Log("Location is " + data);
        };
        GPSiOS.Instance.OnAllData += AllUpdate;
    }
    #endregion




    #region INTERNAL METHODS
    public void SpeedUpdate(string speedNow)
    {
        speedText.text = speedNow;
    }


    public void AllUpdate(GPSData data)
    {
        Debug.Log("All data recieved " + data);
    }
    #endregion
}
