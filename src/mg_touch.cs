using UnityEngine;

public class mg_touch : MonoBehaviour
{
	public int posX;
	public int posY;
	public int R;
	
	protected AudioSource AS;
	public AudioClip sound;
	protected SpriteRenderer sr;
	protected Sprite faceSpriteOld;
	public Sprite faceSprite;
	
	public int OWeight = 1280;
	public int OHeight = 720;
	
	public void InitPos(int theX,int theY,int theW,int theH)
	{
		// Layout coordinates are made relative to the center of the 1280x720 layout first.
		posX -= OWeight/2;
		posY -= OHeight/2;
		
		// Both axes scale by height, so wider screens keep the picture centered. Example: on
		// 1920x1080 with posX 740, the value becomes 960+100*1.5=1110.
		posX = theX+(int)(posX*(float)theH/OHeight);
		posY = theY+(int)(posY*(float)theH/OHeight);
		// Flips Y, because mouse positions count up from the bottom of the screen.
		posY = theH-posY;
		
		R = (int)(R*(float)theH/OHeight);
	}
	
	public void touch(Vector2 thePos)
	{
		Vector2 spotPos = new Vector2(posX,posY);
		Vector2 offset = spotPos - thePos;
		int length = (int)offset.magnitude;
		// Hit test uses the truncated distance, strictly inside radius R.
		if(length < R)
		{
			touch_event();
		}
	}
	
	public virtual void touch_event()
	{
		sr = transform.root.gameObject.GetComponent<SpriteRenderer>();
		// The current face is stored so BackupChange can restore it once the sound ends.
		faceSpriteOld = sr.sprite;
		audio.Stop();
		audio.PlayOneShot(sound,30f);
		sr.sprite = faceSprite;
		
		mg_change change = transform.root.gameObject.GetComponent<mg_change>();
		change.bChanging = true;
		
		// The face goes back, and taps are allowed again, after exactly the length of the sound.
		Invoke("BackupChange",sound.length);
	}
	
	void BackupChange()
	{
		sr = transform.root.gameObject.GetComponent<SpriteRenderer>();
		sr.sprite = faceSpriteOld;
		
		mg_change change = transform.root.gameObject.GetComponent<mg_change>();
		change.bChanging = false;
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
