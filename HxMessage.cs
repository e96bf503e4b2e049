using System;
using haxe.lang;

/// <summary>
/// One request to the game server: its message code and the JSON body, put together by gcontent.
/// </summary>
public class HxMessage : HxObject
{
	public string code;

	public string serverData;

	public HxMessage()
	{
	}

	public virtual object gcontent()
	{
		return Runtime.concat(Runtime.concat(Runtime.concat("{\"code\":\"", this.code), "\",\"data\":"), ( this.serverData == null ) ? "{}" : this.serverData) + "}";
	}
}
