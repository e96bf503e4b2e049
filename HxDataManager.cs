using System;
using System.IO;
using haxe.lang;

/// <summary>
/// The game's data tables, read from the data file shipped with the code (data.json): the quiz
/// questions and the hero-draw samples.
/// </summary>
public class HxDataManager : HxObject
{
	public static string LOAD_Generalsample = "Generalsample";

	public static string LOAD_Generalpatternsample = "Generalpatternsample";

	public static HxDataManager m_instance;

	/// <summary>Receives the load-finished event: {EventThingsName: {Id}, EventParam: the table}.</summary>
	public Action<object> loadFinished;

	public DynamicObject guessLoaded = new DynamicObject();

	private object data;

	public static HxDataManager instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxDataManager();
		}
		return m_instance;
	}

	private object table(string name)
	{
		if (this.data == null)
		{
			Stream file = typeof(HxDataManager).Assembly.GetManifestResourceStream("data.json");
			this.data = haxe.Json.parse(new StreamReader(file).ReadToEnd());
		}
		return Reflect.field(this.data, name);
	}

	/// <summary>
	/// Makes the questions with these ids available to getGuessSO; an unknown id stays missing.
	/// </summary>
	public virtual void loadGuessModelByIds(global::Array<object> ids, Action onLoaded)
	{
		global::Array questions = (global::Array) this.table("guess");
		for (int i = 0; i < ids.length; i++)
		{
			int index = HxArraySort.GetArrayIndex(questions, Runtime.toString(ids[i]), "id");
			if (index >= 0)
			{
				Reflect.setField(this.guessLoaded, Runtime.toString(ids[i]), questions[index]);
			}
		}
		if (onLoaded != null)
		{
			onLoaded();
		}
	}

	public virtual object getGuessSO(string id)
	{
		return Reflect.field(this.guessLoaded, id);
	}

	/// <summary>
	/// Loads the hero samples, then the pattern samples, announcing each as it finishes.
	/// </summary>
	public virtual void loadGeneralsample()
	{
		this.finished(LOAD_Generalsample, this.table("generalsample"));
		this.finished(LOAD_Generalpatternsample, this.table("generalpatternsample"));
	}

	private void finished(string id, object table)
	{
		DynamicObject load = new DynamicObject();
		Reflect.setField(load, "Id", id);
		DynamicObject msg = new DynamicObject();
		Reflect.setField(msg, "EventThingsName", load);
		Reflect.setField(msg, "EventParam", table);
		if (this.loadFinished != null)
		{
			this.loadFinished(msg);
		}
	}
}
