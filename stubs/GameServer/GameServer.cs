// Stand-in for the game server (a game's server is not rebuilt). It records what the client sends
// and answers nothing by itself: a reply comes only from the host's `reply` command or a test's
// own call, and goes back through HxMessageManager to the handler registered for its code.
using System;
using System.Collections.Generic;

public static class GameServer
{
	public static readonly List<string> requests = new List<string>();

	public static Action<string> Sent;

	public static void Send(string content)
	{
		requests.Add(content);
		if (Sent != null) Sent(content);
	}

	public static void Reply(string code, object reply)
	{
		HxMessageManager.instance().receiveMessage(code, reply);
	}
}
