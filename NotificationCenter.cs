using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Message hub of the MVC windows. An observer registers for a notification name; posting that name
/// calls the observer's method of the same name (public or not) with the Notification, and a method
/// that returns IEnumerator runs as a coroutine.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;

	/// <summary>Called with every notification posted on any center (the host prints them).</summary>
	public static Action<NotificationCenter, Notification> Posted;

	private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

	private List<Notification> pending = new List<Notification>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null)
		{
			defaultCenter = new NotificationCenter();
		}
		return defaultCenter;
	}

	public static void ResetDefaultCenter()
	{
		defaultCenter = null;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!notifications.ContainsKey(name))
		{
			notifications[name] = new List<Component>();
		}
		if (!notifications[name].Contains(observer))
		{
			notifications[name].Add(observer);
		}
	}

	public void RemoveObserver(Component observer, string name)
	{
		if (notifications.ContainsKey(name))
		{
			notifications[name].Remove(observer);
		}
	}

	public void PostNotification(Component aSender, string aName)
	{
		PostNotification(aSender, aName, null);
	}

	public void PostNotification(Component aSender, string aName, object aData)
	{
		PostNotification(new Notification(aSender, aName, aData));
	}

	/// <summary>
	/// Posts on the next frame (PostPending), after what is running now has finished.
	/// </summary>
	public void AsynPostNotification(Component aSender, string aName, object aData)
	{
		pending.Add(new Notification(aSender, aName, aData));
	}

	public void PostPending()
	{
		List<Notification> posting = pending;
		pending = new List<Notification>();
		foreach (Notification n in posting)
		{
			PostNotification(n);
		}
	}

	public void PostNotification(Notification aNotification)
	{
		if (Posted != null)
		{
			Posted(this, aNotification);
		}
		List<Component> observers;
		if (!notifications.TryGetValue(aNotification.name, out observers))
		{
			return;
		}
		foreach (Component observer in observers.ToArray())
		{
			if (observer)
			{
				observer.SendMessage(aNotification.name, aNotification);
			}
			else
			{
				observers.Remove(observer);
			}
		}
	}
}
