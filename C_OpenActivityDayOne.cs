/*
 * Creates its own view and model, places them under the view parent and model parent passed in,
 * connects the model to the V_OpenActivityDayOne component and a derived channel, and initialises
 * it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenActivityDayOne : ControlBase
{
	public C_OpenActivityDayOne() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_OpenActivityDayOne";
		this.viewer = this.BuildView("V_OpenActivityDayOne", 5);
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_OpenActivityDayOne");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OpenActivityDayOne script = this.modeler.GetComponent<M_OpenActivityDayOne>();
		script.Viewer = this.viewer.GetComponent<V_OpenActivityDayOne>();
		script.Msger = newmsger;
		// Called only after the view component and channel are in place on the model.
		script.Init();
	}
}
