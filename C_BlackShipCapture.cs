/*
 * Builds the capture tab's view and model, wires the view and a derived messenger into the model
 * before Init, and keeps the model so teardown can reach it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipCapture : ControlBase
{
	public C_BlackShipCapture() : base()
	{
		
	}
	
	private M_BlackShipCapture _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BlackShipCapture";
		this.viewer = this.BuildView("V_BlackShipCapture", 5);
		this.modeler = this.BuildModel("M_BlackShipCapture");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipCapture>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipCapture>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
	
	public override  void  Destroy()
	{
		// The model's own Destroy runs first, ahead of the base class teardown.
		this._model.Destroy();
		base.Destroy();
	}
}
