// Example host: does the Unity engine's part for the scripts in src/. It builds the scene that a
// level name names, runs the frames and takes taps typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	static string level;
	static SpriteRenderer face;
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	// Arguments: [WIDTH HEIGHT [Android]]. Input lines: "X Y" taps there (Y up from the bottom),
	// "wait S" lets S seconds pass.
	public static void Main(string[] args)
	{
		if (args.Length > 1)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		if (args.Length > 2 && args[2] == "Android")
			Application.platform = RuntimePlatform.Android;
		Load("mg_start");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Step(line));
	}

	public static string Step(string line)
	{
		string[] w = line.Split(' ');
		if (w[0] == "wait")
		{
			Time.time += float.Parse(w[1], CultureInfo.InvariantCulture);
			Frame();
		}
		else
		{
			Input.mousePosition = new Vector2(int.Parse(w[0]), int.Parse(w[1]));
			Input.tap = true;
			Frame();
			Input.tap = false;
		}
		if (Application.quit)
			return "quit";
		return face == null ? level : level + " " + face.sprite.name;
	}

	static void Frame()
	{
		var due = MonoBehaviour.invokes.FindAll(i => i.due <= Time.time);
		MonoBehaviour.invokes.RemoveAll(i => i.due <= Time.time);
		due.ForEach(i => i.call());
		scripts.ForEach(s => s.Call("Update"));
		scripts.ForEach(s => s.Call("OnGUI"));
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	// Builds the scene as a scene file would hold it; the one before is dropped.
	static void Load(string name)
	{
		level = name;
		Application.levelToLoad = null;
		scripts.Clear();
		MonoBehaviour.invokes.Clear();
		face = null;
		GameObject root = new GameObject();
		if (name == "mg_start")
		{
			Add<mg_start>(root).icon_001 = new Texture2D { name = "start" };
			Add<MogoManager>(root).icon_exit = new Texture2D { name = "exit" };
		}
		else
		{
			face = root.AddComponent<SpriteRenderer>();
			face.sprite = new Sprite { name = "calm" };
			mg_change c;
			if (name == "mg_yqbd_001a_1")
			{
				mg_change_sence s = Add<mg_change_sence>(root);
				s.x_num = 2;
				s.x_num_need = 1;
				s.next_LevelStr = "mg_yqbd_001a_2";
				mg_touch_x_sence x = Spot<mg_touch_x_sence>(root, 880, 300, "wink", 2);
				x.angrySound = new AudioClip { name = "angry.wav", length = 1 };
				x.angryFaceSprite = new Sprite { name = "angry" };
				s.touchArray = new mg_touch[] { Spot<mg_touch_happy>(root, 400, 300, "smile", 1), x };
				c = s;
			}
			else
			{
				c = Add<mg_change>(root);
				c.x_num = 1;
				mg_touch_x x = Spot<mg_touch_x>(root, 880, 300, "wink", 2);
				x.angrySound = new AudioClip { name = "angry.wav", length = 1 };
				x.angryFaceSprite = new Sprite { name = "angry" };
				c.touchArray = new mg_touch[] { Spot<mg_touch_happy>(root, 400, 300, "smile", 1), x, Spot<mg_touch>(root, 640, 560, "oh", 1) };
			}
			c.icon_back = new Texture2D { name = "back" };
		}
		scripts.ForEach(s => s.Call("Start"));
	}

	public static T Add<T>(GameObject g) where T : MonoBehaviour, new()
	{
		T t = g.AddComponent<T>();
		scripts.Add(t);
		return t;
	}

	// A child of the face with its own AudioSource; x, y on the 1280x720 layout, y down from the top.
	public static T Spot<T>(GameObject root, int x, int y, string name, float length) where T : mg_touch, new()
	{
		GameObject g = new GameObject();
		g.transform.parent = root.transform;
		g.AddComponent<AudioSource>();
		T t = Add<T>(g);
		t.posX = x;
		t.posY = y;
		t.R = 80;
		t.faceSprite = new Sprite { name = name };
		t.sound = new AudioClip { name = name + ".wav", length = length };
		return t;
	}
}
