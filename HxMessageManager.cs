using System;
using System.Collections.Generic;
using haxe.lang;

/// <summary>
/// Sends requests to the game server, hands each reply to the handler registered for its code,
/// and shows notices to the player.
/// </summary>
public class HxMessageManager : HxObject
{
	public static HxMessageManager m_instance;

	public Dictionary<string, Action<object>> handlers = new Dictionary<string, Action<object>>();

	public static HxMessageManager instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxMessageManager();
		}
		return m_instance;
	}

	public virtual void addHandler(string code, Action<object> handler)
	{
		this.handlers[code] = handler;
	}

	public virtual void sendMessage(object content, Null<bool> showLoading)
	{
		GameServer.Send(Runtime.toString(content));
	}

	/// <summary>
	/// A reply from the server: the handler registered for the code gets the whole reply.
	/// </summary>
	public virtual void receiveMessage(string code, object reply)
	{
		Action<object> handler;
		if (this.handlers.TryGetValue(code, out handler))
		{
			handler(reply);
		}
	}

	/// <summary>
	/// Shows a notice to the player; it goes to the windows as a Notice message.
	/// </summary>
	public static void Notice(string text, object callback)
	{
		NotificationCenter.DefaultCenter().PostNotification(null, "Notice", text);
	}
}
