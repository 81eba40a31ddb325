// Stand-in for iTween (the tweening library the scripts call): moves or turns a GameObject's transform
// over game time, frame by frame, linearly ("easetype" is taken as linear).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static List<iTween> running = new List<iTween>();
	bool turning;
	Vector3 from, to;
	float time, elapsed;

	public static void MoveTo(GameObject target, Hashtable args) { launch(target, args, false, false); }
	public static void MoveAdd(GameObject target, Hashtable args) { launch(target, args, false, true); }
	public static void RotateTo(GameObject target, Hashtable args) { launch(target, args, true, false); }
	public static void RotateAdd(GameObject target, Hashtable args) { launch(target, args, true, true); }

	public static void Stop()
	{
		foreach (iTween tween in running) Destroy(tween);
		running.Clear();
	}

	static void launch(GameObject target, Hashtable args, bool turning, bool adding)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.turning = turning;
		tween.from = turning ? target.transform.eulerAngles : target.transform.position;
		// Only the x, y, z and time keys are read; keys such as delay or oncomplete are ignored
		// here, while iTween honours them.
		tween.to = new Vector3(axis(args, "x", tween.from.x, adding), axis(args, "y", tween.from.y, adding), axis(args, "z", tween.from.z, adding));
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		running.Add(tween);
	}

	static float axis(Hashtable args, string name, float start, bool adding)
	{
		if (!args.ContainsKey(name)) return start;
		return (adding ? start : 0) + Convert.ToSingle(args[name]);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = time > 0 ? Math.Min(1, elapsed / time) : 1;
		Vector3 at = from + (to - from) * k;
		if (turning) transform.eulerAngles = at;
		else transform.position = at;
		if (k < 1) return;
		running.Remove(this);
		Destroy(this);
	}
}
