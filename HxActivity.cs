using System;
using haxe.lang;

/// <summary>
/// The timed activities (the two daily quiz slots) and their statuses.
/// </summary>
public class HxActivity : HxObject
{
	public static int GUESS_ACTIVITY = 1;

	public static int GUESS_ACTIVITY_TWO = 2;

	public static int STATUS_OPEN = 1;

	public static int STATUS_TIMEOUT = 2;

	public static HxActivity m_instance;

	public object root;

	public DynamicObject statuses = new DynamicObject();

	public static HxActivity instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxActivity();
		}
		return m_instance;
	}

	public virtual void setActivityStatus(int id, int status)
	{
		Reflect.setField(this.statuses, Std.@string(id), status);
	}

	public virtual object getActivityObj()
	{
		return this.statuses;
	}

	/// <summary>
	/// Mark 1 leaves the activity view, handing the activities' statuses to the window.
	/// </summary>
	public virtual void activityOut(int mark, object param)
	{
		if (mark == 1)
		{
			DynamicObject msg = new DynamicObject();
			Reflect.setField(msg, "EventFrom", "HxActivity");
			Reflect.setField(msg, "EventNode", "Activity");
			Reflect.setField(msg, "EventType", "click");
			Reflect.setField(msg, "EventParam", param);
			Reflect.setField(msg, "EventThingsName", "Out");
			Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[] { msg }));
		}
	}
}
