using UnityEngine;

public class mg_touch_happy:mg_touch
{
	public override void touch_event()
	{
		Debug.Log ("====touch_HAPPY====");
		mg_change change = transform.root.gameObject.GetComponent<mg_change>();
		
		base.touch_event();
		
		// Counted after the swap starts; spots of type x compare this count against x_num.
		change.happy_num++;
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
