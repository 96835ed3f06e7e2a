/*
 * Builds each example scene in code, one builder per name, with every object registering itself in
 * Engine.Objects when it is constructed. A builder creates the objects, attaches the game script,
 * fills its public fields with named placeholder sprites, clips, textures and child objects, and
 * returns that script. A world point (x, y) appears at screen pixel (640 + 100x, 360 + 100y); for
 * example, world (-5.5, -3) is pixel (90, 60).
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes that the Unity editor would hold, built in code with blank placeholders for art:
/// sprites, clips and textures are named objects. The camera shows 100 screen pixels to a world
/// unit, the screen's centre (640, 360) at world (0, 0).
/// </summary>
public static class Scenes
{
	/// <summary>Empties the engine, builds the scene and returns its main script.</summary>
	public static MonoBehaviour Build(string scene)
	{
		// Reset must come first: it clears the objects, coroutines, touching pairs and
		// PlayerPrefs, so nothing from an earlier Build in the same process keeps getting Update
		// or collisions.
		Engine.Reset();
		switch (scene)
		{
			case "map": return Map();
			case "review": return Review();
			case "deer": return Deer();
			case "path": return Path();
			case "collision": return Collision();
			case "gui": return Gui();
			default: throw new ArgumentException("No scene " + scene + "; the scenes are map, review, deer, path, collision and gui.");
		}
	}

	/// <summary>
	/// The parent is set last, but Transform keeps world positions, so parenting moves nothing. It
	/// only fixes the child's index under its parent and makes the child inactive whenever the
	/// parent is.
	/// </summary>
	static GameObject Make(string name, float x, float y, Transform parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		o.transform.parent = parent;
		return o;
	}

	/// <summary>
	/// The SpriteRenderer lets the show command and the tests read which sprite an object displays;
	/// a null sprite shows as "-".
	/// </summary>
	static GameObject Shown(string name, float x, float y, string tag = "Untagged", Sprite sprite = null)
	{
		GameObject o = Make(name, x, y, null, tag);
		o.AddComponent<SpriteRenderer>().sprite = sprite;
		return o;
	}

	static Camera Camera(string name, string tag = "Untagged")
	{
		Camera camera = Make(name, 0, 0, null, tag).AddComponent<Camera>();
		// At z -10 the camera's rays start in front of the objects at z 0, which Physics.Raycast
		// needs, because it skips boxes lying wholly behind the ray's origin.
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	/// <summary>Markers Level1..Level15 in three rows of five, 2.5 units apart, the first row at
	/// y = 2; the buttons in a row at y = -3.</summary>
	static MonoBehaviour Map()
	{
		// The MainCamera tag is what Camera.main looks up.
		Camera("Main Camera", "MainCamera");
		ChangeMissionScript map = Make("MissionMap", 0, 0).AddComponent<ChangeMissionScript>();
		map.gameObject.AddComponent<AudioSource>();
		map.ButtonClickSound = new AudioClip { name = "ButtonClickSound" };
		// Reflection gives every public Sprite field a sprite named after the field, so
		// OkButtonSprite holds a sprite named "OkButtonSprite". This has to happen before OKButton
		// is made from it below.
		foreach (FieldInfo field in typeof(ChangeMissionScript).GetFields().Where(f => f.FieldType == typeof(Sprite)))
			field.SetValue(map, new Sprite { name = field.Name });
		map.LevelsToUnlock = Make("LevelsToUnlock", 0, 0);
		map.LevelPositions = new GameObject[15];
		map.LevelImages = new Sprite[15];
		map.LevelNumberImage = new Sprite[15];
		for (int i = 0; i < 15; i++)
		{
			string level = "Level" + (i + 1);
			// Columns are 2.5 apart and rows 2 apart: i = 0 gives (-5, 2), i = 6 gives (-2.5, 0)
			// and i = 14 gives (5, -2).
			float x = -5 + 2.5f * (i % 5), y = 2 - 2 * (i / 5);
			// Each marker is tagged with its own name, such as "Level3", and gets no collider
			// here. Its Icon is child 0 and its Lock child 1.
			GameObject marker = Make(level, x, y, map.LevelsToUnlock.transform, level);
			Make(level + "Icon", x, y, marker.transform);
			Make(level + "Lock", x, y, marker.transform);
			map.LevelPositions[i] = marker;
			map.LevelImages[i] = new Sprite { name = "Preview" + (i + 1) };
			map.LevelNumberImage[i] = new Sprite { name = "Number" + (i + 1) };
		}
		map.PlaneSprite = Shown("PlaneSprite", 0, 0, sprite: new Sprite { name = "Plane" });
		map.levelImage = Shown("levelImage", -3, 3);
		map.levelNoImage = Shown("levelNoImage", 3, 3);
		// Only Back and StartMission get a tag and a BoxCollider, so they are the only buttons a
		// ray can hit. LeftButton, OKButton and RightButton have neither.
		map.Back = Shown("Back", -5.5f, -3, "BackToMainMenu");
		map.Back.AddComponent<BoxCollider>();
		map.LeftButton = Shown("LeftButton", -2.5f, -3);
		map.OKButton = Shown("OKButton", 0, -3, sprite: map.OkButtonSprite);
		map.RightButton = Shown("RightButton", 2.5f, -3);
		map.StartMission = Shown("StartMission", 5.5f, -3, "StartMission");
		map.StartMission.AddComponent<BoxCollider>();
		map.LoadingView = Make("LoadingView", 0, 0);
		// The loading view starts hidden.
		map.LoadingView.SetActive(false);
		return map;
	}

	static MonoBehaviour Review()
	{
		AppReviewLayerScript review = Make("AppReview", 0, 0).AddComponent<AppReviewLayerScript>();
		review.HUDCamera = Camera("HUDCamera");
		review.AppReviewLayer = Make("AppReviewLayer", 0, 0);
		string[] buttons = { "ReviewButton", "FeedBack", "CloseButton" };
		// With x = 3i - 3 the buttons lie at world x -3, 0 and 3, which is screen pixels 340, 640
		// and 940 on row 360. Each is tagged with its own name.
		for (int i = 0; i < 3; i++)
			Make(buttons[i], 3 * i - 3, 0, review.AppReviewLayer.transform, buttons[i]).AddComponent<BoxCollider>();
		review.LevelaccomplishedLayer = Make("LevelaccomplishedLayer", 0, 0);
		// The accomplished layer starts hidden.
		review.LevelaccomplishedLayer.SetActive(false);
		return review;
	}

	/// <summary>Three deer 4, 10 and 5 units from their move points.</summary>
	static MonoBehaviour Deer()
	{
		DeerMovementScript herd = Make("DeerHerd", 0, 0).AddComponent<DeerMovementScript>();
		// Deer1 goes from (10, 0) to (14, 0), 4 units. Deer2 goes from (-10, 0) to (-10, 10), 10
		// units. Deer3 goes from (0, 5) to (3, 9), which is 5 units by the 3-4-5 triangle.
		float[] xs = { 10, -10, 0 }, ys = { 0, 0, 5 };
		herd.movePos = new[] { new Vector3(14, 0, 0), new Vector3(-10, 10, 0), new Vector3(3, 9, 0) };
		herd.deers = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject deer = Make("Deer" + (i + 1), xs[i], ys[i]);
			deer.AddComponent<Rigidbody>();
			deer.AddComponent<DeerAnimator>();
			// The body, with its Animation already playing, is each deer's child 0.
			Make("Deer" + (i + 1) + "Body", xs[i], ys[i], deer.transform).AddComponent<Animation>().isPlaying = true;
			herd.deers[i] = deer.transform;
		}
		return herd;
	}

	static MonoBehaviour Path()
	{
		GameObject path = Make("Path", 0, 0);
		for (int i = 0; i < 4; i++)
			Make("Waypoint" + (i + 1), 30 * i, 20 * (i % 2), path.transform);
		CustomPath mover = Make("Mover", 0, 0).AddComponent<CustomPath>();
		mover.pathObject = path;
		return mover;
	}

	/// <summary>The mover turned so that its local z is world +x, the wall 6 units ahead.</summary>
	static MonoBehaviour Collision()
	{
		// Both boxes keep the default size of 1, so they count as overlapping only while their
		// centres are less than 1 unit apart on every axis.
		Make("Wall", 6, 0).AddComponent<BoxCollider>();
		GameObject mover = Make("Mover", 0, 0);
		// Turning by 90 degrees about y maps local (0, 0, 1) to world (1, 0, 0), so Translate
		// along forward moves the mover along +x toward the wall.
		mover.transform.rotation = Quaternion.Euler(0, 90, 0);
		mover.AddComponent<BoxCollider>();
		mover.AddComponent<Rigidbody>();
		return mover.AddComponent<CollisionScript>();
	}

	static MonoBehaviour Gui()
	{
		Demo demo = Make("Demo", 0, 0).AddComponent<Demo>();
		// The texture sizes match the 800 by 480 design resolution that Utils scales from. The
		// names are what DrawTexture prints.
		demo.background = new Texture2D(800, 480) { name = "Background" };
		demo.button = new Texture2D(100, 50) { name = "Button" };
		return demo;
	}
}
