using UnityEngine;

/// <summary>
/// Holds one theme's title, description and id, set only by the constructor.
/// </summary>
public class Theme : MonoBehaviour {

    private string title;
    private string description;
    private int id;

    public Theme(string title, string description, int id)
    {
        this.id = id;
        this.title = title;
        this.description = description;
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
