/*
 * Builds view and model, parents the view and the model under separate caller-given transforms,
 * links the model to the view component and a derived channel, then calls Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenActivityDay21 : ControlBase
{
	public C_OpenActivityDay21() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_OpenActivityDay21";
		this.viewer = this.BuildView("V_OpenActivityDay21", 5);
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_OpenActivityDay21");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OpenActivityDay21 script = this.modeler.GetComponent<M_OpenActivityDay21>();
		script.Viewer = this.viewer.GetComponent<V_OpenActivityDay21>();
		script.Msger = newmsger;
		// Init runs last, once Viewer and Msger are both assigned.
		script.Init();
	}
}
