/*
 * Builds its own view and model, connects the model to the view's component and a channel derived
 * from the caller's, and keeps the model reference.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Grouppurchase : ControlBase
{
	public C_Grouppurchase() : base()
	{
		
	}
	
	private M_Grouppurchase _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Grouppurchase";
		this.viewer = this.BuildView("V_Grouppurchase", 8);
		this.modeler = this.BuildModel("M_Grouppurchase");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_Grouppurchase>();
		this._model.Viewer = this.viewer.GetComponent<V_Grouppurchase>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// Teardown is entirely the base's; no model call is made here.
	/// </summary>
	public override  void  Destroy()
	{
		base.Destroy();
	}
}
