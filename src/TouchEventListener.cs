/*
 * Subscribes this component to seven gesture events in MessengerTouch, keyed by its own
 * GameObject, so each handler runs only when Broadcast names that object as the touched target,
 * and before any full-screen handlers. Start turns all seven on. Each Set...Listener method adds
 * or removes one handler, and each handler writes a short gesture name into strTest. The
 * registration stays in MessengerTouch's static table, holding a reference to this component,
 * until the matching method is called with false.
 */
using UnityEngine;

public class TouchEventListener : MonoBehaviour {

	private string strTest = string.Empty;	

	void Start()
	{
		SetISARClickListener(true);

		SetISARDoubleClickListener(true);

		SetISARLongClickListener(true);

		SetISARLongClickHoldListener(true);

		SetISARDragListener(true);

		SetISARScaleListener(true);

		SetISARRotateListener(true);
	}

	public void SetISARClickListener(bool b)
	{
		// The key is this component's gameObject, not the go argument. Handlers for the same event
		// name on another object live in a separate entry and are not affected.
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_Click",OnISARClick,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_Click",OnISARClick,gameObject);
	}

	public void SetISARDoubleClickListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_DoubleClick",OnISARDoubleClick,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_DoubleClick",OnISARDoubleClick,gameObject);
	}

	public void SetISARLongClickListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_LongClick",OnISARLongClick,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_LongClick",OnISARLongClick,gameObject);
	}

	public void SetISARLongClickHoldListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_LongClickHold",OnISARLongClickHold,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_LongClickHold",OnISARLongClickHold,gameObject);
	}

	public void SetISARDragListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_Drag",OnISARDrag,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_Drag",OnISARDrag,gameObject);
	}

	public void SetISARScaleListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_Scale",OnISARScale,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_Scale",OnISARScale,gameObject);
	}

	public void SetISARRotateListener(bool b)
	{
		if(b)
		MessengerTouch.AddListener<GameObject>("Event_Rotate",OnISARRotate,gameObject);
		else
		MessengerTouch.RemoveListener<GameObject>("Event_Rotate",OnISARRotate,gameObject);
	}

	public void OnISARClick(GameObject go)
	{

		// strTest holds only the most recent gesture. The go argument is whatever Broadcast passed
		// as arg1, and this handler does not inspect it.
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
