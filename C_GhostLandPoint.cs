/*
 * Builds a view, a model and a messenger through ControlBase helpers, gives the model its view
 * component and messenger, then initializes it; Destroy tears the model down before the base.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostLandPoint : ControlBase
{
	public C_GhostLandPoint() : base()
	{
		
	}
	
	private M_GhostLandPoint _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GhostLandPoint";
		this.viewer = this.BuildView("V_GhostLandPoint", 7);
		this.modeler = this.BuildModel("M_GhostLandPoint");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GhostLandPoint>();
		this._model.Viewer = this.viewer.GetComponent<V_GhostLandPoint>();
		this._model.Msger = newmsger;
		// Runs last, once Viewer and Msger are both set.
		this._model.init();
	}
	
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
