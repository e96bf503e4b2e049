/*
 * Builds the plunder tab: creates its view and model, gives the model the view and a messenger
 * derived from the given one, and calls Init only once both are in place.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipPlunder : ControlBase
{
	public C_BlackShipPlunder() : base()
	{
		
	}
	
	private M_BlackShipPlunder _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BlackShipPlunder";
		this.viewer = this.BuildView("V_BlackShipPlunder", 5);
		this.modeler = this.BuildModel("M_BlackShipPlunder");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipPlunder>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipPlunder>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
}
