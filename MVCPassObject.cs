/// <summary>
/// What a click hands to the model's handler: the clicked object, a name that tells the buttons
/// apart, and optional data.
/// </summary>
[System.Serializable]
public class MVCPassObject
{
	public object obj;
	public string name;
	public object data;

	public MVCPassObject(object _obj, string _name)
	{
		obj = _obj;
		name = _name;
	}

	public MVCPassObject(object _obj, string _name, object _data) : this(_obj, _name)
	{
		data = _data;
	}
}
