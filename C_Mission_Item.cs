/*
 * Uses a caller-supplied view object and builds its model through its own BuildModel override,
 * which names the object after this controller and parents it at creation; the model is then
 * linked to the view component and a derived channel.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Mission_Item : ControlBase
{
	public C_Mission_Item() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _gameObj, global::UnityEngine.Transform _ModelParent)
	{
		this.name = "M_Mission_Item";
		this.viewer = _gameObj;
		this.modeler = this.BuildModel("M_Mission_Item", _ModelParent);
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_Mission_Item script = this.modeler.GetComponent<M_Mission_Item>();
		script.Viewer = this.viewer.GetComponent<V_Mission_Item>();
		script.Msger = newmsger;
	}
	
	/// <summary>
	/// Creates an object named after this controller, adds the component by its type name, and
	/// parents it.
	/// </summary>
	public override UnityEngine.GameObject BuildModel(string _ModelName, UnityEngine.Transform _ModelParent)
	{
		// Uses this.name, so Build must set name before calling here, as it does.
		UnityEngine.GameObject model = new UnityEngine.GameObject(this.name);
		model.AddComponent(_ModelName);
		model.transform.parent = _ModelParent;
		return model;
	}
}
