// Stand-in for LeanTween: delayedCall only, timed by the stand-in player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LeanTween
{
	static List<(float, Action)> calls = new();

	public static void delayedCall(GameObject gameObject, float delayTime, Action callback) => calls.Add((delayTime, callback));

	internal static void Update(float deltaTime)
	{
		var pending = calls;
		calls = new();
		foreach (var (left, callback) in pending)
			if (left > deltaTime)
				calls.Add((left - deltaTime, callback));
			else
				callback();
	}
}
