/*
 * Builds view and model, parents each under its own caller-given transform, links them through a
 * derived channel, and finishes by passing the data to the model's Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OABtnItem : ControlBase
{
	public C_OABtnItem() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent, DynamicObject _data)
	{
		this.name = "M_OABtnItem";
		this.viewer = this.BuildView("V_OABtnItem", 5);
		this.viewer.transform.parent = _viewParent;
		// Set after reparenting, so the view sits at its new parent's origin.
		this.viewer.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
		this.modeler = this.BuildModel("M_OABtnItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OABtnItem script = this.modeler.GetComponent<M_OABtnItem>();
		script.Viewer = this.viewer.GetComponent<V_OABtnItem>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
