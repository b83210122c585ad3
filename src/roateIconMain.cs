using UnityEngine;

public class roateIconMain : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns one degree per frame, so the speed depends on frame rate, about 60 degrees a
        // second at 60 fps.
        transform.Rotate(0,1,0);
    }
}
