using UnityEngine;

public class covidScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Canvas>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // speed is already in the shown unit and is converted again, as m/s to km/h, before the
        // notice is checked against 25.
        if(SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.speed, SpeedometerDaemonScript.KMPH_MODE) > 25){
            GetComponent<Canvas>().enabled = true;
        }else{
            GetComponent<Canvas>().enabled = false;
        }
    }
}
