using UnityEngine;
using haxe.lang;

/// <summary>
/// Controller of one window (C_): builds the view from its prefab, the model object with its
/// script, and the messenger the model posts on.
/// </summary>
[System.Serializable]
public class ControlBase
{
	public string name;
	public GameObject viewer;
	public GameObject modeler;
	public NotificationCenter msger;

	public virtual void Build(NotificationCenter _perDefinedMsger)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, GameObject _viewer, Transform _parentObj)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, Transform _modelParent, Transform _viewParent)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, Transform _modelParent, Transform _viewParent, Vector3 _pos, DynamicObject _data)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, Transform _modelParent, Transform _viewParent, DynamicObject _data)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, DynamicObject _data)
	{
	}

	public virtual void Build(NotificationCenter _perDefinedMsger, object _data)
	{
	}

	/// <summary>
	/// Makes the view from its prefab under the UI root; layer is the UI depth the window opens at.
	/// </summary>
	public GameObject BuildView(string _prefab, int _layer)
	{
		GameObject view = (GameObject)Object.Instantiate(Resources.Load(_prefab));
		view.name = _prefab;
		view.layer = _layer;
		GameObject root = GameObject.FindWithTag("UIRoot");
		if (root != null)
		{
			view.transform.parent = root.transform;
		}
		return view;
	}

	public GameObject BuildModel(string _name)
	{
		GameObject model = new GameObject(_name);
		model.AddComponent(_name);
		return model;
	}

	public virtual GameObject BuildModel(string _name, Transform _parent)
	{
		GameObject model = BuildModel(_name);
		model.transform.parent = _parent;
		return model;
	}

	/// <summary>
	/// The window posts on the messenger its opener passed in, or on a new one of its own.
	/// </summary>
	public NotificationCenter BuildMsger(NotificationCenter _perDefinedMsger)
	{
		msger = _perDefinedMsger ?? new NotificationCenter();
		return msger;
	}

	public virtual void SetViewerActive(bool _active)
	{
		viewer.SetActive(_active);
	}

	public virtual void Destroy()
	{
		Object.Destroy(viewer);
		Object.Destroy(modeler);
	}
}
