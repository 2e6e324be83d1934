/*
 * Same angry-or-normal tap as mg_touch_x, but it works with the level-switching handler, and each
 * normal tap counts one toward x_num_need.
 */
using UnityEngine;

public class mg_touch_x_sence : mg_touch
{
	public AudioClip angrySound;
	public Sprite angryFaceSprite;
	public override void touch_event()
	{
		Debug.Log ("====touch_XXXXXXXXX_sence====");
		
		AudioClip normalSound = sound;
		Sprite normalFaceSprite = faceSprite;

		mg_change_sence change = transform.root.gameObject.GetComponent<mg_change_sence>();
		if(change.happy_num < change.x_num )
		{
			sound = angrySound;
			faceSprite = angryFaceSprite ;
		}
		else
		{
			change.happy_num = 0;
			// Because happy_num resets on this line, each counted tap needs x_num new happy taps
			// first.
			change.x_touched_num++;
		}
		
		
		base.touch_event();
		
		sound = normalSound ;
		faceSprite = normalFaceSprite;
	}
}
