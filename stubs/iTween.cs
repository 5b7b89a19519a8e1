// Stand-in for the tweening plug-in: MoveFrom/MoveTo/ScaleFrom/FadeFrom/FadeTo as linear tweens
// over scaled time ("easetype" is accepted and read as linear). Each call adds one of these
// components; it waits "delay", runs "time" seconds, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	const int MOVE = 0, SCALE = 1, FADE = 2;
	int kind;
	bool local, done;
	float delay, time = 1, elapsed;
	Vector3 v0, v1;
	GUITexture[] texs;
	Renderer[] rends;
	float[] a0, a1;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveFrom(GameObject target, Hashtable args) { Move(target, args, true); }
	public static void MoveTo(GameObject target, Hashtable args) { Move(target, args, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Fade(target, args, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Fade(target, args, false); }

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		iTween tw = Begin(target, args, SCALE);
		Vector3 cur = target.transform.localScale;
		tw.Set(cur, Given(cur, args), true);
	}

	static void Move(GameObject target, Hashtable args, bool from)
	{
		iTween tw = Begin(target, args, MOVE);
		// The stub reads a "local" key, whereas iTween's own key for moving in local space is
		// "islocal".
		tw.local = args.ContainsKey("local") && Convert.ToBoolean(args["local"]);
		Vector3 cur = tw.local ? target.transform.localPosition : target.transform.position;
		// Only the x, y and z keys are read. iTween also accepts a "position" (or "scale" in
		// ScaleFrom), which this stub ignores.
		tw.Set(cur, Given(cur, args), from);
	}

	static void Fade(GameObject target, Hashtable args, bool from)
	{
		iTween tw = Begin(target, args, FADE);
		tw.texs = target.GetComponentsInChildren<GUITexture>();
		tw.rends = target.GetComponentsInChildren<Renderer>();
		int n = tw.texs.Length + tw.rends.Length;
		tw.a0 = new float[n];
		tw.a1 = new float[n];
		for (int i = 0; i < n; i++)
		{
			float cur = tw.Alpha(i), given = args.ContainsKey("alpha") ? F(args["alpha"]) : cur;
			tw.a0[i] = from ? given : cur;
			tw.a1[i] = from ? cur : given;
		}
		tw.Apply(0);
	}

	// Finishes a running tween of the same kind first, so repeated calls don't drift.
	static iTween Begin(GameObject target, Hashtable args, int kind)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind && !old.done) old.Finish();
		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		if (args.ContainsKey("delay")) tw.delay = F(args["delay"]);
		if (args.ContainsKey("time")) tw.time = F(args["time"]);
		return tw;
	}

	static Vector3 Given(Vector3 v, Hashtable a)
	{
		if (a.ContainsKey("x")) v.x = F(a["x"]);
		if (a.ContainsKey("y")) v.y = F(a["y"]);
		if (a.ContainsKey("z")) v.z = F(a["z"]);
		return v;
	}

	static float F(object o) { return Convert.ToSingle(o); }

	void Set(Vector3 cur, Vector3 given, bool from)
	{
		v0 = from ? given : cur;
		v1 = from ? cur : given;
		Apply(0);
	}

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = time > 0 ? (elapsed - delay) / time : 1;
		if (t >= 1) Finish(); else Apply(t);
	}

	/// <summary>
	/// No callback such as "oncomplete" is sent when a tween ends, though iTween sends the ones it
	/// is given.
	/// </summary>
	void Finish()
	{
		done = true;
		Apply(1);
		Destroy(this);
	}

	void Apply(float t)
	{
		if (kind == FADE)
		{
			for (int i = 0; i < a0.Length; i++) Alpha(i, Mathf.Lerp(a0[i], a1[i], t));
			return;
		}
		Vector3 v = new Vector3(Mathf.Lerp(v0.x, v1.x, t), Mathf.Lerp(v0.y, v1.y, t), Mathf.Lerp(v0.z, v1.z, t));
		if (kind == SCALE) transform.localScale = v;
		else if (local) transform.localPosition = v;
		else transform.position = v;
	}

	// Reads element i's alpha; sets it first when set >= 0. GUITextures come before Renderers.
	float Alpha(int i, float set = -1)
	{
		if (i < texs.Length)
		{
			GUITexture g = texs[i];
			if (g == null) return 1;
			Color c = g.color;
			if (set >= 0) { c.a = set; g.color = c; }
			return c.a;
		}
		Renderer r = rends[i - texs.Length];
		if (r == null || r.material == null) return 1;
		Color k = r.material.color;
		if (set >= 0) { k.a = set; r.material.color = k; }
		return k.a;
	}
}
