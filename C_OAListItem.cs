/*
 * Builds view and model, reparents the view under the given view parent at a caller-chosen local
 * position and the model under the model parent, links them through a derived channel, and ends by
 * handing the data to the model's Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OAListItem : ControlBase
{
	public C_OAListItem() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent, UnityEngine.Vector3 _pos, DynamicObject _data)
	{
		this.name = "M_OAListItem";
		this.viewer = this.BuildView("V_OAListItem", 5);
		this.viewer.transform.parent = _viewParent;
		this.viewer.transform.localPosition = _pos;
		this.modeler = this.BuildModel("M_OAListItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OAListItem script = this.modeler.GetComponent<M_OAListItem>();
		script.Viewer = this.viewer.GetComponent<V_OAListItem>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
