/*
 * Builds view and model, reparents the view to the given view parent at the given local position
 * and the model to the model parent, then wires the model to the view component and a derived
 * channel before Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OnlineRewardItem : ControlBase
{
	public C_OnlineRewardItem() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent, UnityEngine.Vector3 _pos, DynamicObject _data)
	{
		this.name = "M_OnlineRewardItem";
		this.viewer = this.BuildView("V_OnlineRewardItem", 5);
		this.viewer.transform.parent = _viewParent;
		// Set after reparenting, so _pos is measured from the new parent.
		this.viewer.transform.localPosition = _pos;
		this.modeler = this.BuildModel("M_OnlineRewardItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OnlineRewardItem script = this.modeler.GetComponent<M_OnlineRewardItem>();
		script.Viewer = this.viewer.GetComponent<V_OnlineRewardItem>();
		script.Msger = newmsger;
		// The data is passed as object to the model's Init.
		script.Init(_data);
	}
}
