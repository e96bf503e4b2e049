using UnityEngine;

/// <summary>
/// One message of the NotificationCenter: who sent it, its name and its data.
/// </summary>
public class Notification
{
	public Component sender;
	public string name;
	public object data;

	public Notification(Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
