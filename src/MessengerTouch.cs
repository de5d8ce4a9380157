/*
 * Routes gestures by event name to delegates kept in two static tables, one keyed per GameObject
 * and one shared by all. Components subscribe with AddListener or AddListenerFullScreen and leave
 * with the matching Remove call. A gesture source calls Broadcast with the event name, an argument
 * and the touched object, and T must be the same on both sides or the cast in Broadcast throws
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void CallbackTouchEvent();
public delegate void CallbackTouchEvent<T>(T arg1);
public delegate void CallbackTouchEvent<T, U>(T arg1, U arg2);
public delegate void CallbackTouchEvent<T,U,V>(T arg1, U arg2, V arg3);

/// <summary>
/// Hands each recognised gesture on: first to the handlers that the touched GameObject added for
/// the event, then to every full-screen handler of that event.
/// </summary>
public static class MessengerTouch
{
	private static Dictionary<string, Dictionary<GameObject, Delegate>> eventTable = new Dictionary<string, Dictionary<GameObject, Delegate>>();
	private static Dictionary<string, Delegate> eventTableFullScreen = new Dictionary<string, Delegate>();

	public static void AddListener<T>(string eventType, CallbackTouchEvent<T> handler, GameObject target)
	{
		Dictionary<GameObject, Delegate> targets;
		if (!eventTable.TryGetValue(eventType, out targets))
		{
			targets = new Dictionary<GameObject, Delegate>();
			eventTable[eventType] = targets;
		}
		Delegate d;
		targets.TryGetValue(target, out d);
		// Combine turns a missing entry into the handler itself. Combining a handler of another
		// CallbackTouchEvent type on the same key throws ArgumentException.
		targets[target] = Delegate.Combine(d, handler);
	}

	public static void RemoveListener<T>(string eventType, CallbackTouchEvent<T> handler, GameObject target)
	{
		Dictionary<GameObject, Delegate> targets;
		Delegate d;
		// Removing from an unknown event or target does nothing. Removing the last handler leaves
		// the entry with a null delegate, which Broadcast skips.
		if (eventTable.TryGetValue(eventType, out targets) && targets.TryGetValue(target, out d))
			targets[target] = Delegate.Remove(d, handler);
	}

	public static void AddListenerFullScreen<T>(string eventType, CallbackTouchEvent<T> handler)
	{
		Delegate d;
		eventTableFullScreen.TryGetValue(eventType, out d);
		eventTableFullScreen[eventType] = Delegate.Combine(d, handler);
	}

	public static void RemoveListenerFullScreen<T>(string eventType, CallbackTouchEvent<T> handler)
	{
		Delegate d;
		if (eventTableFullScreen.TryGetValue(eventType, out d))
			eventTableFullScreen[eventType] = Delegate.Remove(d, handler);
	}

	public static void Broadcast<T>(string eventType, T arg1, GameObject target)
	{
		Dictionary<GameObject, Delegate> targets;
		Delegate d;
		// Target must not be null once the event has any per-object listeners, because a
		// dictionary lookup with a null key throws.
		if (eventTable.TryGetValue(eventType, out targets) && targets.TryGetValue(target, out d) && d != null)
			((CallbackTouchEvent<T>)d)(arg1);
		if (eventTableFullScreen.TryGetValue(eventType, out d) && d != null)
			((CallbackTouchEvent<T>)d)(arg1);
	}
}
