/*
 * Holds a theme's title, description and id, set once by the constructor; nothing here reads them
 * back.
 */
using UnityEngine;

public class Theme {

    private string title;
    private string description;
    private int id;

    public Theme(string title, string description, int id)
    {
        this.id = id;
        this.title = title;
        this.description = description;
    }

	void Start () {
		
	}
	
	void Update () {
		
	}
}
