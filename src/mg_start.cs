using UnityEngine;

public class mg_start:MonoBehaviour
{
	public Texture2D icon_001;
	void OnGUI( )
	{
		// Centered button, 20 pixels above mid-screen, that opens the first play scene.
		if( GUI.Button(new Rect(Screen.width/2-64, Screen.height/2-20, 128, 40), icon_001) )
		{
			Application.LoadLevel("mg_yqbd_001a_1");
		}
		
	}
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
