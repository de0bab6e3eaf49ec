// What the scene builders share: objects made as the Unity editor would make them (a renderer with a
// material for what draws, a kinematic Rigidbody where a script reaches for one), and the parts
// every scene of the tank game holds (camera, SoundManager, Fade, digit materials).
using System;
using UnityEngine;

static class Parts
{
	public static GameObject Obj(string name, Transform parent, float x, float y, params Type[] types)
	{
		var go = new GameObject(name, types);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static T Add<T>(string name, Transform parent, float x, float y, params Type[] types) where T : Component
	{
		GameObject go = Obj(name, parent, x, y, types);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	// A Rigidbody that stays where the scripts put it.
	public static Rigidbody Body(GameObject go)
	{
		Rigidbody r = go.AddComponent<Rigidbody>();
		r.isKinematic = true;
		return r;
	}

	public static MeshRenderer Quad(string name, Transform parent, float x, float y, Material material)
	{
		MeshRenderer r = Add<MeshRenderer>(name, parent, x, y);
		r.material = material;
		return r;
	}

	public static TextMesh Text(string name, Transform parent, float x, float y, string text = "")
	{
		TextMesh t = Quad(name, parent, x, y, new Material("font")).gameObject.AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	// A text that the Language script fills in the device's language.
	public static TextMesh Label(string name, Transform parent, float x, float y, string english, string japanese)
	{
		TextMesh t = Text(name, parent, x, y);
		Language l = t.gameObject.AddComponent<Language>();
		l.English = english;
		l.Japanese = japanese;
		return t;
	}

	public static tk2dSprite Sprite(string name, Transform parent, float x, float y, params string[] spriteNames)
	{
		tk2dSprite s = Add<tk2dSprite>(name, parent, x, y, typeof(MeshRenderer));
		s.Collection = new tk2dSpriteCollectionData(spriteNames);
		return s;
	}

	// An object with a kinematic Rigidbody and the script T.
	public static T Bodied<T>(string name, Transform parent, float x, float y) where T : Component
	{
		GameObject go = Obj(name, parent, x, y);
		Body(go);
		return go.AddComponent<T>();
	}

	public static GameObject Prefab(GameObject go) { return StandIn.Host.Prefab(go); }

	// Sets the named fields of the component that it has, as the inspector would.
	public static T Wire<T>(T component, params (string field, object value)[] values) where T : Component
	{
		foreach (var (field, value) in values) component.GetType().GetField(field)?.SetValue(component, value);
		return component;
	}

	// The digit materials, assets shared by every scene.
	public static readonly Material[] Digits = Materials("0", "1", "2", "3", "4", "5", "6", "7", "8", "9");

	// The digit materials a counter draws with, in its fields Zero to Nine.
	public static T DigitMaterials<T>(T counter) where T : Component
	{
		string[] names = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine" };
		for (int i = 0; i < 10; i++) Wire(counter, (names[i], Digits[i]));
		return counter;
	}

	// The counter's digit tiles, in the fields named, each reachable through its Rigidbody: spaced
	// along x from the counter, or off screen where the counter's script places them itself.
	public static GameObject[] Tiles(Component counter, float spacing, params string[] fields)
	{
		var tiles = new GameObject[fields.Length];
		for (int i = 0; i < fields.Length; i++)
		{
			tiles[i] = Quad(counter.name + "." + fields[i], counter.transform, spacing * i, spacing == 0 ? 1000 : 0, Digits[0]).gameObject;
			Body(tiles[i]);
			Wire(counter, (fields[i], tiles[i]));
		}
		return tiles;
	}

	public static Material[] Materials(params string[] names) { return Array.ConvertAll(names, n => new Material(n)); }

	public static Camera Camera(float x, float y)
	{
		Camera c = Add<Camera>("Main Camera", null, x, y);
		c.transform.position = new Vector3(x, y, -10);
		return c;
	}

	public static SoundManager Sound()
	{
		SoundManager s = Add<SoundManager>("SoundManager", null, 0, 0, typeof(AudioSource));
		s.clips = Array.ConvertAll(new[] { "siren", "se_siren3", "voice", "se_tank_hit", "se_tank_shot", "se_gameover",
			"se_push", "se_cannon_ride", "se_cannon_shot", "bgm_tank" }, n => new AudioClip(n));
		return s;
	}

	// The ad banner's manager, which the first scene that holds it keeps for the rest of the run.
	public static void Ads()
	{
		AdManager ad = Add<AdManager>("AdManager", null, 0, 0);
		ad.FelloObject = Sprite("FelloObject", ad.transform, 48, -28, "fello").gameObject;
		ad.START_FELLO_STATE = true;
		ad.m_IconSetting = new AdManager.AdIconSetting();
		ad.m_BannerSetting = new AdManager.AdBannerSetting
		{
			START_BANNER_VIEWFLG = true, DEFFALT_AD_BANNER_X = AdManager.Pos_X.CENTER, DEFFALT_AD_BANNER_Y = AdManager.Pos_Y.TOP,
		};
	}

	// The full-screen fade, in front of the camera.
	public static Fade Fade(Camera camera)
	{
		Fade f = Add<Fade>("Fade", camera.transform, 0, 0, typeof(MeshRenderer), typeof(tk2dSprite));
		f.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData("black");
		f.per_text = Text("LoadingText", f.transform, 0, 0);
		f.load_effect = Sprite("LoadEffect", f.transform, 40, -20, "load").gameObject;
		return f;
	}
}
