/*
 * Builds view and model, reparents them under the two given transforms, links the model to the
 * view's V_OpenActivityDaySeven component and a derived channel, then calls Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenActivityDaySeven : ControlBase
{
	public C_OpenActivityDaySeven() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_OpenActivityDaySeven";
		this.viewer = this.BuildView("V_OpenActivityDaySeven", 5);
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_OpenActivityDaySeven");
		// The model object sits under _modelParent, so destroying that parent also destroys the
		// model object.
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OpenActivityDaySeven script = this.modeler.GetComponent<M_OpenActivityDaySeven>();
		script.Viewer = this.viewer.GetComponent<V_OpenActivityDaySeven>();
		script.Msger = newmsger;
		script.Init();
	}
}
