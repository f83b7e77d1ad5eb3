// Stand-in for the third-party iTween tween library, not its code: Hash and MoveTo only. A move
// slides to the given x/y/z over time after delay, eased by easeOutQuint or else linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float began;
	bool moving;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.began = Time.time;
	}

	float Get(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Update()
	{
		float t = (Time.time - began - Get("delay", 0)) / Get("time", 1);
		if (t < 0) return;
		if (!moving)
		{
			moving = true;
			from = transform.position;
			to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		}
		t = Mathf.Clamp01(t);
		if ((args["easetype"] as string) == "easeOutQuint") t = 1 - (float)Math.Pow(1 - t, 5);
		transform.position = Vector3.Lerp(from, to, t);
		if (t >= 1) Destroy(this);
	}
}
