/*
 * Builds its own view and model and links them through a derived channel.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_LimitActivities : ControlBase
{
	public C_LimitActivities() : base()
	{
		
	}
	
	private M_LimitActivities _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_LimitActivities";
		this.viewer = this.BuildView("V_LimitActivities", 4);
		this.modeler = this.BuildModel("M_LimitActivities");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_LimitActivities>();
		this._model.Viewer = this.viewer.GetComponent<V_LimitActivities>();
		this._model.Msger = newmsger;
	}
	
	public override  void  Destroy()
	{
		// The model shuts down first, while its view and channel still exist, and only then does
		// base.Destroy run.
		this._model.Destroy();
		base.Destroy();
	}
}
