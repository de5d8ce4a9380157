using UnityEngine;

/// <summary>
/// The app's own log, passed on to Unity's.
/// </summary>
public static class Debuger
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}
}
