using System;
using haxe.lang;

/// <summary>
/// Codes of the server messages; a reply carries the code of its request.
/// </summary>
public class HxMessageCode : HxObject
{
	public static string U_INIT_GUESS_NEW = "U_INIT_GUESS_NEW";

	public static string U_GUESS = "U_GUESS";

	public static string POINTHERO_INIT = "POINTHERO_INIT";

	public static string POINTHERO_START = "POINTHERO_START";

	public static string POINTHERO_CHANGE = "POINTHERO_CHANGE";

	public static string POINTHERO_REWARD = "POINTHERO_REWARD";

	public static string OPENACTIVITY_INIT = "OPENACTIVITY_INIT";

	public static string OPENACTIVITY_FINISH = "OPENACTIVITY_FINISH";

	public static string OPENACTIVITY_CARD = "OPENACTIVITY_CARD";
}
