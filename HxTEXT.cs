using System;
using System.Collections.Generic;
using System.IO;
using haxe.lang;

/// <summary>
/// The game's texts by number, read from the text table shipped with the code (text.tsv: number,
/// tab, text).
/// </summary>
public class HxTEXT : HxObject
{
	private static Dictionary<int, string> texts;

	public static string OneString(int id)
	{
		if (texts == null)
		{
			texts = new Dictionary<int, string>();
			Stream table = typeof(HxTEXT).Assembly.GetManifestResourceStream("text.tsv");
			foreach (string line in new StreamReader(table).ReadToEnd().Split('\n'))
			{
				string[] cells = line.TrimEnd('\r').Split('\t');
				if (cells.Length == 2)
				{
					texts[int.Parse(cells[0])] = cells[1];
				}
			}
		}
		string text;
		return texts.TryGetValue(id, out text) ? text : "";
	}
}
