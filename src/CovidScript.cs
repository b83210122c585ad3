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
        // Mode 0 is treated as mph here, so the notice shows above 25 of that unit.
        if(SpeedometerDaemonScript.convertSpeed(SpeedometerDaemonScript.speed, 0) > 25){
            GetComponent<Canvas>().enabled = true;
        }else{
            GetComponent<Canvas>().enabled = false;
        }
    }
}
