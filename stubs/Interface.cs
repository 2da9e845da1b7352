// Stand-in for the Unity engine, not Unity itself: screen, input, immediate-mode GUI, sound,
// animation, rigidbodies, preferences, level loading and the Resources folder. Nothing is
// rendered or played: GUI calls list what they draw, and sounds print the clip's name.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, while Unity reports the real screen size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
	}

	// The host sets these for one frame. A touch is reported as the mouse too.
	public static class Input
	{
		public static Vector3 mouse;
		public static bool mouseDown;
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keysDown = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// This stub ignores the button number, unlike Unity, which checks only the button asked
		/// for.
		/// </summary>
		public static bool GetMouseButton(int button) { return mouseDown || touches.Count > 0; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static Vector3 mousePosition
		{
			get { return touches.Count > 0 ? new Vector3(touches[0].position.x, touches[0].position.y, 0) : mouse; }
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIText : Behaviour
	{
	}

	// GUI rects measure y from the top, the mouse from the bottom.
	public static class GUI
	{
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(image.name);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(text);
		}

		/// <summary>
		/// In this stub this is true on every frame the press stays inside the rect, while Unity's
		/// button is true once, when a click on it ends.
		/// </summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add(image.name);
			return Input.GetMouseButton(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if(!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture { name = path, width = png[18] << 8 | png[19], height = png[22] << 8 | png[23] };
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play()
		{
			Console.WriteLine("sound: " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public enum PlayMode { StopAll }

	public class AnimationState
	{
		public float length = 1;
		public float speed = 1;
		public int layer;
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		float started;

		public AnimationState this[string name] { get { return states[name]; } }

		public bool isPlaying
		{
			get { return playing != null && Time.time < started + states[playing].length / states[playing].speed; }
		}

		public void Play(string animation)
		{
			playing = animation;
			started = Time.time;
		}

		public void Play(string animation, PlayMode mode)
		{
			Play(animation);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	// Not a collider here, so that the camera's ray never stops at the player.
	public class CharacterController : Component
	{
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			return prefs.GetValueOrDefault(key, "");
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel = -1;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("load level " + index);
			loadedLevel = index;
		}
	}
}
