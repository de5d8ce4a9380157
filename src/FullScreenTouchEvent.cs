/*
 * Subscribes this component to seven gesture events in MessengerTouch's full-screen table, so its
 * handlers run on every Broadcast of those events, whatever object was touched. Start switches all
 * seven on. Each Set...Listener method adds or removes one handler by event name, and each handler
 * stores a short gesture name in strTest. The event name strings must match the ones the gesture
 * source broadcasts, and that source must broadcast with a GameObject argument to match the
 * handler type.
 */
using UnityEngine;

public class FullScreenTouchEvent : MonoBehaviour {

	private string strTest = string.Empty;

	void Start()
	{
		// Each call with true combines another copy of the handler, so calling it again before a
		// call with false makes the handler run twice per broadcast.
		SetISARFullScreenClickListener(true);

		SetISARFullScreenDoubleClickListener(true);

		SetISARFullScreenLongClickListener(true);

		SetISARFullScreenLongClickHoldListener(true);

		SetISARFullScreenDragListener(true);

		SetISARFullScreenScaleListener(true);

		SetISARFullScreenRotateListener(true);
	}

	public void SetISARFullScreenClickListener(bool b)
	{
		// Removal works with the new delegate built from the method group because delegates
		// compare equal by target object and method. One call with false removes one copy.
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_Click",OnISARClick);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_Click",OnISARClick);
	}

	public void SetISARFullScreenDoubleClickListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_DoubleClick",OnISARDoubleClick);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_DoubleClick",OnISARDoubleClick);
	}

	public void SetISARFullScreenLongClickListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_LongClick",OnISARLongClick);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_LongClick",OnISARLongClick);
	}

	public void SetISARFullScreenLongClickHoldListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_LongClickHold",OnISARLongClickHold);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_LongClickHold",OnISARLongClickHold);
	}

	public void SetISARFullScreenDragListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_Drag",OnISARDrag);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_Drag",OnISARDrag);
	}

	public void SetISARFullScreenScaleListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_Scale",OnISARScale);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_Scale",OnISARScale);
	}

	public void SetISARFullScreenRotateListener(bool b)
	{
		if(b)
			MessengerTouch.AddListenerFullScreen<GameObject>("Event_Rotate",OnISARRotate);
		else
			MessengerTouch.RemoveListenerFullScreen<GameObject>("Event_Rotate",OnISARRotate);
	}

	public void OnISARClick(GameObject go)
	{
		
		strTest = "click";
	}

	public void OnISARDoubleClick(GameObject go)
	{
		strTest = "doubleClick";
	}

	public void OnISARLongClick(GameObject go)
	{
		strTest = "longClick";
	}

	public void OnISARLongClickHold(GameObject go)
	{
		strTest = "clickHold";
	}

	public void OnISARDrag(GameObject go)
	{
		strTest = "drag";
	}

	public void OnISARScale(GameObject go)
	{
		strTest = "scale";
	}

	public void OnISARRotate(GameObject go)
	{
		strTest = "rotate";
	}
}
