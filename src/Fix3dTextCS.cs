using UnityEngine;
using ArabicSupport;

public class Fix3dTextCS : MonoBehaviour {

	public bool tashkeel = true;		// you must set this option, see the documentation of this file
	public bool hinduNumbers = true;	// you must set this option, see the documentation of this file
	public string text;			// write here the input text 
	
	void Start () 
	{
		// Converted once in Start; later changes to text never reach the TextMesh.
		gameObject.GetComponent<TextMesh>().text = ArabicFixer.Fix(text, tashkeel, hinduNumbers);
	}
	
	void Update () {
	
	}
}
