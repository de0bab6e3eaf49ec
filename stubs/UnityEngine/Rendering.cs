// Stand-in for what the Unity engine draws and plays: Renderer with its material (reading
// renderer.material gives the renderer its own copy, as in the engine), TextMesh, an orthographic
// Camera, ParticleSystem, AudioSource (the speaker: Play, Stop and PlayOneShot print the clip's
// name), textures and Resources.Load from the Resources folder beside the program.
using System;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool ownCopy;

		public Material sharedMaterial { get { return shared; } set { shared = value; ownCopy = false; } }
		public Material material
		{
			get
			{
				if (!ownCopy && shared != null) { shared = new Material(shared); ownCopy = true; }
				return shared;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 32;

		public static Camera main { get { return Host.Live<Camera>().Find(c => c.enabled); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = orthographicSize * 2 / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), new Vector3(0, 0, 1)); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isStopped { get { return !isPlaying; } }

		public void Play()
		{
			Host.Print("particles " + name + " play");
			isPlaying = true;
		}
		public void Stop() { isPlaying = false; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Host.Print("sound play " + clip?.name + (loop ? " (loop)" : ""));
		}
		public void Stop()
		{
			if (isPlaying) Host.Print("sound stop " + clip?.name);
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip one) { Host.Print("sound " + one?.name); }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public static class Resources
	{
		// A PNG under Resources gives a Texture2D with its width and height; anything else is null.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D { name = Path.GetFileName(path), width = BigEndian(png, 16), height = BigEndian(png, 20) };
		}

		static int BigEndian(byte[] b, int i) { return b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]; }
	}
}
