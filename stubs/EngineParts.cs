// Stand-in for the Unity 4 engine (not rebuilt): cameras, GUI elements, plain physics (axis-aligned
// boxes), input, time, saved preferences, scene loading and the parts that only keep the values they
// are given (Animator, Animation, AudioSource, Renderer, Material), so that a run can show them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; }
	}

	/// <summary>
	/// One material shared by every reader, where Unity gives each renderer its own copy on first
	/// access of material.
	/// </summary>
	public class Renderer : Behaviour { public Material material = new Material(); }
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	/// <summary>An axis-aligned box of the given size around its object's position.</summary>
	public class Collider : Behaviour
	{
		public Vector3 center, size = Vector3.one;
		internal Vector3 worldCenter { get { return transform.position + center; } }
		internal Vector3 extents
		{
			get { Vector3 s = Vector3.Scale(size, transform.lossyScale); return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2; }
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public void SetTrigger(string name) { values[name] = "trigger"; }
		public void SetBool(string name, bool value) { values[name] = value; }
		public void SetInteger(string name, int value) { values[name] = value; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; PlayClipAtPoint(clip, transform.position); }
		/// <summary>Heard only while the listener's volume is up; the host's log shows what is heard.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip != null && AudioListener.volume > 0) Host.Write("[sound] " + clip.name);
		}
	}

	public class AudioListener : Behaviour { public static float volume = 1; }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, orthographicSize = 5, depth;
		public bool orthographic;
		public bool isOrthoGraphic { get { return orthographic; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.Objects)
					if (g.tag == "MainCamera" && g.camera != null && g.camera.enabled) return g.camera;
				return null;
			}
		}
		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }
		public Ray ScreenPointToRay(Vector3 p)
		{
			// Always a perspective ray from the camera's position and orthographic is ignored,
			// where Unity casts parallel rays for an orthographic camera.
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * TanHalf * Aspect, (p.y / Screen.height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(0.5f + l.x / (l.z * TanHalf * Aspect) / 2, 0.5f + l.y / (l.z * TanHalf) / 2, l.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray.origin, ray.direction, out hit, distance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, float.PositiveInfinity); }
		/// <summary>The nearest enabled collider of an active object along the ray; one that holds the origin is passed through.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			direction = direction.normalized;
			float best = distance;
			foreach (GameObject g in Host.Objects)
				foreach (Collider c in g.components.OfType<Collider>())
				{
					if (!c.enabled) continue;
					Vector3 lo = c.worldCenter - c.extents, hi = c.worldCenter + c.extents;
					float near = 0, far = float.PositiveInfinity;
					bool inside = true, miss = false;
					for (int i = 0; i < 3 && !miss; i++)
					{
						float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z, d = i == 0 ? direction.x : i == 1 ? direction.y : direction.z;
						float l = i == 0 ? lo.x : i == 1 ? lo.y : lo.z, h = i == 0 ? hi.x : i == 1 ? hi.y : hi.z;
						if (o < l || o > h) inside = false;
						if (Math.Abs(d) < 1e-9) { if (o < l || o > h) miss = true; continue; }
						float t1 = (l - o) / d, t2 = (h - o) / d;
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
						if (near > far) miss = true;
					}
					if (miss || inside || near > best) continue;
					best = near;
					hit = new RaycastHit { point = origin + direction * near, distance = near, collider = c };
				}
			return hit.collider != null;
		}
	}

	public class GUIElement : Behaviour
	{
		public virtual Rect GetScreenRect() { return new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0, 0); }
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public override Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		/// <summary>A rough box: half a font size per character, centred on the anchor.</summary>
		public override Rect GetScreenRect()
		{
			float size = fontSize == 0 ? 16 : fontSize, w = text.Length * size / 2;
			return new Rect(transform.position.x * Screen.width - w / 2, transform.position.y * Screen.height - size / 2, w, size);
		}
	}

	public class GUILayer : Behaviour
	{
		/// <summary>The topmost (highest z) enabled element of an active object under the point.</summary>
		public GUIElement HitTest(Vector3 screenPosition)
		{
			return Host.Objects.SelectMany(g => g.components.OfType<GUIElement>())
				.Where(e => e.enabled && e.HitTest(screenPosition))
				.OrderByDescending(e => e.transform.position.z).FirstOrDefault();
		}
	}

	public enum FontStyle { Normal }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Immediate-mode drawing: what OnGUI draws in a frame is kept as lines the host can show.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static readonly List<string> drawn = new List<string>();
		static Rect group;
		static bool inGroup;
		public static void DrawTexture(Rect r, Texture t)
		{
			if (inGroup) r = new Rect(group.x + r.x, group.y + r.y, Math.Min(r.width, group.width - r.x), Math.Min(r.height, group.height - r.y));
			drawn.Add(string.Format("texture {0} at ({1:0},{2:0}) {3:0}x{4:0}", t == null ? "none" : t.name, r.x, r.y, r.width, r.height));
		}
		/// <summary>
		/// Holds one group only: a nested BeginGroup replaces the outer one and the first EndGroup
		/// ends grouping, where Unity's groups nest.
		/// </summary>
		public static void BeginGroup(Rect r) { group = r; inGroup = true; }
		public static void EndGroup() { inGroup = false; }
		public static void Label(Rect r, string text, GUIStyle style) { drawn.Add("label \"" + text + "\""); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Draws nothing, where Unity shows the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
		public static bool lockCursor;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, A, D, F, Escape, Space }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static Touch[] touchList = new Touch[0];
		internal static bool mouseDown, mouseUp, mouseHeld;
		internal static Vector2 mouseDelta;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touchList.Length) throw new ArgumentException("Index out of bounds.");
			return touchList[index];
		}
		/// <summary>
		/// Only button 0 is ever reported; Unity also reports the right and middle buttons (1 and
		/// 2).
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// An unknown key name gives false here, where Unity throws; names parse as KeyCode
		/// members, ignoring case, so only the listed keys exist.
		/// </summary>
		public static bool GetKeyDown(string name) { KeyCode k; return Enum.TryParse(name, true, out k) && keys.Contains(k); }
		/// <summary>"Mouse X" and "Mouse Y" give the pointer's movement this frame, a tenth per pixel.</summary>
		public static float GetAxis(string axis) { return axis == "Mouse X" ? mouseDelta.x / 10 : axis == "Mouse Y" ? mouseDelta.y / 10 : 0; }
	}

	/// <summary>Saved preferences, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>
		/// Always a Linux desktop player, so code that checks for Android never takes that branch;
		/// Unity reports the platform it really runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>The scene switches at the end of the frame; objects marked DontDestroyOnLoad stay.</summary>
		public static void LoadLevel(string name)
		{
			if (Host.scenes.ContainsKey(name)) Host.pendingLevel = name;
			else Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		public static float GetStreamProgressForLevel(string name) { return Host.scenes.ContainsKey(name) ? 1 : 0; }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Host.resources.TryGetValue(path, out o) ? o : null; }
	}
}
