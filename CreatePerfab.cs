using UnityEngine;

/// <summary>
/// Makes a copy of a prefab of the resources, named after it.
/// </summary>
public class CreatePerfab
{
	public static Transform create_from_resource(string _name)
	{
		GameObject copy = (GameObject)Object.Instantiate(Resources.Load(_name));
		copy.name = _name;
		return copy.transform;
	}
}
