using System;
using System.Globalization;
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.SceneManagement;
public class GPSiOS : MonoBehaviour
{

    #region singleton
    private static GPSiOS _instance;
    public static GPSiOS Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(GPSiOS)) as GPSiOS;
            }
            return _instance;
        }
    }
    #endregion


    #region Plugin Interface
    [DllImport("__Internal")]
    private static extern void Init();

    [DllImport("__Internal")]
    private static extern void StartUpdate();

    [DllImport("__Internal")]
    private static extern void StopUpdate();
    #endregion




    #region OBSERVER
    public delegate void GpsUpdate(string data);
    public delegate void GpsAllUpdate(GPSData data);

    public event GpsUpdate OnSpeed;
    public event GpsUpdate OnLocation;
    public event GpsAllUpdate OnAllData;
    #endregion



    #region INTERFACE METHODS
    void Awake()
    {
#if UNITY_IOS && !UNITY_EDITOR
        Init();
#endif
    }


    public void StartGPSUpdate()
    {
#if UNITY_EDITOR
        Debug.Log("GPS Started");
#endif
#if UNITY_IOS && !UNITY_EDITOR
        StartUpdate();
#endif
    }


    public void StopGPSUpdate()
    {
#if UNITY_EDITOR
        Debug.Log("GPS Stopped");
#endif
#if UNITY_IOS && !UNITY_EDITOR
        StopUpdate();
#endif
    }
    #endregion


    #region OBSERVER Methods

    void SpeedUpdate(string speedNow)
    {
        if (OnSpeed != null)
            this.OnSpeed(speedNow);
    }


    public void AllUpdate(string allData)
    {
        GPSData data = new GPSData();
        data.coordinates = new GPSData.Coordinates();
        string[] pieces = allData.Split(';');
        try
        {
            double.TryParse(pieces[0], NumberStyles.Float, CultureInfo.InvariantCulture, out data.coordinates.longitude);
            double.TryParse(pieces[1], NumberStyles.Float, CultureInfo.InvariantCulture, out data.coordinates.latitude);
            float.TryParse(pieces[2], NumberStyles.Float, CultureInfo.InvariantCulture, out data.altitude);
            float.TryParse(pieces[3], NumberStyles.Float, CultureInfo.InvariantCulture, out data.horizintalAccuracy);
            float.TryParse(pieces[4], NumberStyles.Float, CultureInfo.InvariantCulture, out data.verticalAccuracy);
            float.TryParse(pieces[5], NumberStyles.Float, CultureInfo.InvariantCulture, out data.speed);
            float.TryParse(pieces[6], NumberStyles.Float, CultureInfo.InvariantCulture, out data.course);
            data.timeStamp = pieces[7];
            LocationUpdate(data.coordinates.ToString());
            SpeedUpdate(data.speed.ToString(CultureInfo.InvariantCulture));
            if (OnAllData != null)
                this.OnAllData(data);
        }
        catch (Exception ex)
        {
            Debug.Log("Exception in GPSIOS.cs " + ex.Message);
            Debug.Log(ex.Data);
        }
    }


    void LocationUpdate(string location)
    {
        if (OnLocation != null)
            this.OnLocation(location);
    }
    #endregion
}
