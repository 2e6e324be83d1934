using UnityEngine;

public class mg_touch_x_sence : mg_touch
{
	public AudioClip angrySound;
	public Sprite angryFaceSprite;
	public override void touch_event()
	{
		Debug.Log ("====touch_XXXXXXXXX_sence====");
		
		AudioClip soundOld = null;
		Sprite faceSpriteOld = null;
		
		soundOld = sound;
		faceSpriteOld = faceSprite;

		mg_change_sence BU = transform.root.gameObject.GetComponent<mg_change_sence>();
		if(BU.happy_num < BU.x_num )
		{
			sound = angrySound;
			faceSprite = angryFaceSprite ;
		}
		else
		{
			BU.happy_num = 0;
			// Only a non-angry tap counts toward x_num_need for loading the next scene.
			BU.x_touched_num++;
		}
		
		
		base.touch_event();
		
		sound = soundOld ;
		faceSprite = faceSpriteOld;
	}
}
