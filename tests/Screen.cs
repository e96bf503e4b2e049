using UnityEngine;

/// <summary>What the screen shows at a path of object names.</summary>
public static class Screen
{
	public static string Text(string path) { return Host.Find(path).GetComponent<UILabel>().text; }
}
