/*
 * Creates view and model, puts each under its own caller-supplied parent transform, gives the
 * model the view's V_OpenActivityDay28 component and a derived channel, and initialises the model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenActivityDay28 : ControlBase
{
	public C_OpenActivityDay28() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_OpenActivityDay28";
		this.viewer = this.BuildView("V_OpenActivityDay28", 5);
		// Unity keeps the view's world position when the parent changes, as no local position is
		// set here.
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_OpenActivityDay28");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OpenActivityDay28 script = this.modeler.GetComponent<M_OpenActivityDay28>();
		script.Viewer = this.viewer.GetComponent<V_OpenActivityDay28>();
		script.Msger = newmsger;
		script.Init();
	}
}
