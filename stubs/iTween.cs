// Stand-in for the iTween package: ValueTo runs a number linearly from "from" to "to" and hands it to the target by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float from, to, time, elapsed;
	string onupdate, oncomplete;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = Convert.ToSingle(args["from"]);
		tween.to = Convert.ToSingle(args["to"]);
		tween.time = Convert.ToSingle(args["time"]);
		tween.onupdate = (string)args["onupdate"];
		tween.oncomplete = (string)args["oncomplete"];
	}

	public static void Stop(GameObject target)
	{
		for (iTween tween; (tween = target.GetComponent<iTween>()) != null;)
		{
			Destroy(tween);
		}
	}

	void Update()
	{
		elapsed = Math.Min(elapsed + Time.deltaTime, time);
		gameObject.SendMessage(onupdate, from + (to - from) * elapsed / time);
		if (elapsed >= time)
		{
			Destroy(this);
			gameObject.SendMessage(oncomplete);
		}
	}
}
