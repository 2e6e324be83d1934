using UnityEngine;

public class mg_change:MonoBehaviour
{
	public Texture2D icon_back;
	/// <summary>
	/// Every tap is offered to the spots in order until one starts a swap, so of overlapping spots
	/// only the first fires.
	/// </summary>
	public mg_touch[] touchArray;
	
	protected SpriteRenderer sr;
	private int i;
	
	public bool bChanging = false;
	public int x_num;
	public int happy_num=0;
	// Use this for initialization
	protected virtual void Start ()
	{
		foreach(mg_touch mg in touchArray)
		{
			// Spots are rescaled once here from the 1280x720 layout to the real screen.
			mg.InitPos(Screen.width/2, Screen.height/2, Screen.width, Screen.height);
		}
		
		sr = transform.root.gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	protected virtual void Update ()
	{
		// Taps are ignored while a face swap is playing, so swaps never overlap.
		if( !bChanging && Input.GetMouseButtonDown(0) )
		{
			foreach(mg_touch mg in touchArray)
			{
				if(!bChanging)
					mg.touch(Input.mousePosition);
			}
			
		}
	}
	
	void OnGUI( )
	{
		if( GUI.Button(new Rect(Screen.width-130, Screen.height-70, 120, 60), icon_back) )
		{
			// The back button always returns to the start scene.
			Application.LoadLevel("mg_start");
		}
	}
}
