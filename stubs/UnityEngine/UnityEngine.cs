// A plain stand-in for the Unity engine, which is a host that is not rebuilt here: only the
// members that src/ and stubs/Player call, each doing its work in the plainest way, plus the
// host's frame loop (Engine.Run). Nothing is rendered and no sound is heard: what is drawn,
// played, resized and loaded is reported instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Mathf {
		// A half goes to the even number, as the engine does.
		public static int RoundToInt ( float f ) => (int)Math.Round(f, MidpointRounding.ToEven);

		public static float Lerp ( float a, float b, float t ) => a + (b - a) * Math.Clamp(t, 0.0f, 1.0f);
	}

	public static class Random {
		// Upper bound excluded.
		public static int Range ( int min, int max ) => System.Random.Shared.Next(min, max);

		// Both bounds included.
		public static float Range ( float min, float max ) =>
			min + (max - min) * System.Random.Shared.Next(0, (1 << 24) + 1) / (1 << 24);
	}

	public struct Color {
		public float r, g, b, a;

		public Color ( float r, float g, float b, float a ) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect ( float x, float y, float width, float height ) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen {
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		public static void SetResolution ( int width, int height, bool fullscreen ) {
			Screen.width = width;
			Screen.height = height;
			Engine.Report("resolution " + width + "x" + height + (fullscreen ? " fullscreen" : " windowed"));
		}
	}

	// Kept as key=value lines in a plain text file of the working folder, so that a later launch
	// sees what an earlier one stored.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Load () {
			var prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file)) {
					int eq = line.LastIndexOf('=');
					prefs[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			return prefs;
		}

		public static bool HasKey ( string key ) => Load().ContainsKey(key);

		public static int GetInt ( string key ) => Load().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt ( string key, int value ) {
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () => File.Delete(file);
	}

	public class Texture2D {
		public string name;
	}

	public class AudioClip {
		public string name;
		public float length;
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static Color color = new Color(1, 1, 1, 1);

		public static void DrawTexture ( Rect position, Texture2D image ) => Engine.Drawn.Add(image);
	}

	public class GameObject {
		readonly List<Component> components = new List<Component>();

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		float endTime;

		// Starts the clip from its beginning.
		public void Play () {
			endTime = Time.time + clip.length;
			Engine.Report("sound " + clip.name);
		}

		public bool isPlaying => Time.time < endTime;
	}

	public static class Application {
		internal static int? levelAsked;

		public static void LoadLevel ( int index ) {
			levelAsked = index;
			Engine.Report("level " + index);
		}
	}

	// The host's part: the frame loop that the engine runs over a scene's script.
	public static class Engine {
		const float frameTime = 1.0f / 60;

		// The textures drawn in the current frame, in order.
		public static readonly List<Texture2D> Drawn = new List<Texture2D>();

		static Action<string> report;

		internal static void Report ( string what ) => report?.Invoke(what);

		// Calls Start once, then each frame advances the clock by a fixed frame without waiting and
		// calls Update, then OnGUI, until a level is asked for. The methods are found by name, as
		// the engine does. report hears of each resolution set, sound started and level asked for;
		// frameDone is called after each frame.
		public static void Run ( MonoBehaviour script, Action<string> report, Action frameDone = null ) {
			Engine.report = report;
			Application.levelAsked = null;
			Time.time = 0;
			Call(script, "Start");
			while (Application.levelAsked == null) {
				Time.time += frameTime;
				Time.deltaTime = frameTime;
				Drawn.Clear();
				Call(script, "Update");
				Call(script, "OnGUI");
				frameDone?.Invoke();
			}
		}

		static void Call ( MonoBehaviour script, string method ) =>
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(script, null);
	}
}
