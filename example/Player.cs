using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// A player's actions, one a line, turned into the engine's touch, key and time input, and what the
/// screen shows. The program and the tests both play through it.
/// </summary>
public static class Player
{
	public const string Help = "actions: tap NAME | touch X Y | drag X1 Y1 X2 Y2 | pinch FROM TO | key K | tilt X Y | wait SECONDS | show | answer YES|NO";

	/// <summary>Does one action; returns what it shows, or why it can't be done.</summary>
	public static string Do(string line)
	{
		string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return "";
		try
		{
			switch (a[0])
			{
				case "tap":
					string name = line.Trim().Substring(3).Trim();
					Vector2? at = PointOf(name);
					if (at == null) return "nothing named '" + name + "' on screen\n";
					Tap(at.Value);
					return "";
				case "touch": Tap(new Vector2(F(a[1]), F(a[2]))); return "";
				case "drag": Drag(new Vector2(F(a[1]), F(a[2])), new Vector2(F(a[3]), F(a[4]))); return "";
				case "pinch": Pinch(F(a[1]), F(a[2])); return "";
				case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true)); Host.Frame(); return "";
				case "tilt": Host.Tilt(new Vector3(F(a[1]), F(a[2]), 0)); return "";
				case "wait": Host.Run(F(a[1])); return "";
				case "show": return Show();
				case "answer":
					MNDialogResult result = (MNDialogResult)Enum.Parse(typeof(MNDialogResult), a[1], true);
					if (!Enum.IsDefined(typeof(MNDialogResult), result)) break;
					return MobileNativeDialog.Answer(result) ? "" : "no dialog open\n";
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { }
		return Help + "\n";
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static Touch T(Vector2 at, TouchPhase phase, Vector2 delta, int finger = 0) { return new Touch { position = at, phase = phase, deltaPosition = delta, fingerId = finger }; }

	/// <summary>Pressed and released at a screen point, a frame each.</summary>
	public static void Tap(Vector2 at)
	{
		Host.Touch(T(at, TouchPhase.Began, Vector2.zero)); Host.Frame();
		Host.Touch(T(at, TouchPhase.Ended, Vector2.zero)); Host.Frame();
	}
	/// <summary>Pressed at one point, moved to the other over ten frames, released there.</summary>
	public static void Drag(Vector2 from, Vector2 to)
	{
		Host.Touch(T(from, TouchPhase.Began, Vector2.zero)); Host.Frame();
		Vector2 step = new Vector2((to.x - from.x) / 10, (to.y - from.y) / 10), at = from;
		for (int i = 0; i < 10; i++) { at = at + step; Host.Touch(T(at, TouchPhase.Moved, step)); Host.Frame(); }
		Host.Touch(T(to, TouchPhase.Ended, Vector2.zero)); Host.Frame();
	}
	/// <summary>Two fingers either side of the screen's centre, from one spread to the other.</summary>
	public static void Pinch(float from, float to)
	{
		Vector2 c = new Vector2(Screen.width / 2, Screen.height / 2);
		for (int i = 0; i <= 11; i++)
		{
			float spread = from + (to - from) * Math.Min(i, 10) / 10, last = from + (to - from) * Math.Max(i - 1, 0) / 10;
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == 11 ? TouchPhase.Ended : TouchPhase.Moved;
			Vector2 d = new Vector2((spread - last) / 2, 0);
			Host.Touch(T(c - new Vector2(spread / 2, 0), phase, Vector2.zero - d), T(c + new Vector2(spread / 2, 0), phase, d, 1));
			Host.Frame();
		}
	}

	/// <summary>A GUI element's centre, or a solid object's centre as the main camera sees it.</summary>
	public static Vector2? PointOf(string name)
	{
		foreach (GameObject g in Host.Objects.Reverse())
		{
			GUIElement e = g.GetComponents<GUIElement>().FirstOrDefault(x => x.enabled);
			if (e != null && g.name == name) { Rect r = e.GetScreenRect(); return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }
		}
		foreach (GameObject g in Host.Objects)
			if (g.GetComponent<Collider>() != null && (g.name == name || Label(g) == name)) return Screen3D(Camera.main, g);
		return null;
	}
	static Vector2 Screen3D(Camera view, GameObject g)
	{
		Collider c = g.GetComponent<Collider>();
		Vector3 p = view.WorldToViewportPoint(c != null ? g.transform.position + c.center : g.transform.position);
		return new Vector2(p.x * Screen.width, p.y * Screen.height);
	}
	/// <summary>An object's name after its nearest named parent, as in Target/head.</summary>
	static string Label(GameObject g)
	{
		Transform p = g.transform.parent;
		while (p != null && p.name.EndsWith("(Clone)")) p = p.parent;
		return p == null || p.parent == null && p.name.StartsWith("Level") ? g.name : p.name + "/" + g.name;
	}

	/// <summary>What would be drawn now (a scene just loaded only once its scripts have started): the
	/// scene, the GUI elements and texts on screen, what OnGUI draws, and the solid or drawn objects in
	/// view of the camera drawn last, with their screen points.</summary>
	public static string Show()
	{
		Host.Draw();
		StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + (Time.timeScale == 0 ? " (time frozen)" : "") + "\n");
		foreach (GUIElement e in Host.Objects.SelectMany(g => g.GetComponents<GUIElement>()).Where(e => e.enabled))
		{
			Rect r = e.GetScreenRect();
			string at = string.Format(" at ({0:0},{1:0})", r.x + r.width / 2, r.y + r.height / 2);
			GUIText t = e as GUIText;
			GUITexture x = e as GUITexture;
			if (t != null && t.text != "") s.Append("  text    " + t.name + " \"" + t.text.TrimEnd('\n').Replace("\n", " / ") + "\"" + at + "\n");
			if (x != null) s.Append("  texture " + x.name + (x.texture != null && x.texture.name != x.name ? " [" + x.texture.name + "]" : "")
				+ (x.color.a < 0.5f ? string.Format(" alpha {0:0.00}", x.color.a) : "") + (x.color == Color.green ? " (green)" : "") + at + "\n");
		}
		foreach (string d in GUI.drawn) s.Append("  drawn   " + d + "\n");
		Camera view = Host.Objects.Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).OrderBy(c => c.depth).LastOrDefault();
		if (view == null) return s.ToString();
		s.Append(string.Format("  view    {0} field of view {1:0.0}\n", view.name, view.fieldOfView));
		foreach (GameObject g in Host.Objects.Where(g => g.GetComponent<Collider>() != null || g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().enabled))
		{
			Vector3 v = view.WorldToViewportPoint(g.transform.position);
			Vector2 p = Screen3D(view, g);
			if (v.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)
				s.Append(string.Format("  object  {0} at ({1:0},{2:0}) {3:0.0} m\n", Label(g), p.x, p.y, Vector3.Distance(view.transform.position, g.transform.position)));
		}
		return s.ToString();
	}
}
