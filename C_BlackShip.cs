/*
 * Builds the black ship screen from a new view and model, hands the model its view and a messenger
 * derived from the given one, and only then calls Init, so Init finds both already set.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShip : ControlBase
{
	public C_BlackShip() : base()
	{
		
	}
	
	private M_BlackShip _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BlackShip";
		this.viewer = this.BuildView("V_BlackShip", 5);
		this.modeler = this.BuildModel("M_BlackShip");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShip>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShip>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
}
