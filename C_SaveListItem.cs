/*
 * Makes one entry of the save list: a view at _pos under the list's view, a model under the list's
 * model, and Init with that player's data, which M_SaveListItem reads for playerId, name and
 * level.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_SaveListItem : ControlBase
{
	public C_SaveListItem() : base()
	{
		
	}
	
	/// <summary>
	/// The caller passes the list's view transform first and its model transform second.
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _viewParent, global::UnityEngine.Transform _modelParent, UnityEngine.Vector3 _pos, DynamicObject _data)
	{
		this.name = "M_SaveListItem";
		this.viewer = this.BuildView("V_SaveListItem", 5);
		this.viewer.transform.parent = _viewParent;
		// Applied after reparenting, so _pos is relative to _viewParent.
		this.viewer.transform.localPosition = _pos;
		this.modeler = this.BuildModel("M_SaveListItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_SaveListItem script = this.modeler.GetComponent<M_SaveListItem>();
		script.Viewer = this.viewer.GetComponent<V_SaveListItem>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
