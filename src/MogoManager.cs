/*
 * On Android, calls a Java plugin's static setupAds at startup; on every platform draws a centered
 * exit button that quits the application.
 */
using UnityEngine;

public class MogoManager : MonoBehaviour
{
	public Texture2D icon_exit;
	// Use this for initialization
	void Start ()
	{
		// Other platforms skip the plugin call.
		if(Application.platform == RuntimePlatform.Android)
		{	using ( AndroidJavaClass jc = new AndroidJavaClass("bridaro.unity3d.yqbd.CalmeviaAndroidPluginActivity") )
			{
				Debug.Log("call mogo in unity");
				jc.CallStatic("setupAds");
			}		
		}
	}
	void OnGUI( )
	{
		if( GUI.Button(new Rect(Screen.width/2-64, Screen.height/2+40, 128, 40), icon_exit) )
		{
			Application.Quit();
		}
	}
}
