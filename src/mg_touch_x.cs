/*
 * A tap spot that shows its angry sound and face until x_num happy taps have been counted; after
 * that it resets the count and reacts normally.
 */
using UnityEngine;

public class mg_touch_x : mg_touch
{
	public AudioClip angrySound;
	public Sprite angryFaceSprite;
	public override void touch_event()
	{
		Debug.Log ("====touch_XXXXXXXXX====");
		
		AudioClip normalSound = sound;
		Sprite normalFaceSprite = faceSprite;

		mg_change change = transform.root.gameObject.GetComponent<mg_change>();
		if(change.happy_num < change.x_num )
		{
			sound = angrySound;
			faceSprite = angryFaceSprite ;
		}
		else
		{
			change.happy_num = 0;
		}
		
		
		base.touch_event();
		
		// Restored after the base call, which has already read both fields, so the angry swap
		// lasts only this tap.
		sound = normalSound ;
		faceSprite = normalFaceSprite;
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
