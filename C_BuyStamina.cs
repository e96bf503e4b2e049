/*
 * Builds the buy stamina window, wires its model with the view and a derived messenger, and passes
 * SetInfo's data and kind straight through to the model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BuyStamina : ControlBase
{
	public C_BuyStamina() : base()
	{
		
	}
	
	/// <summary>
	/// Null until Build runs; calling SetInfo before Build throws NullReferenceException.
	/// </summary>
	private M_BuyStamina _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BuyStamina";
		this.viewer = this.BuildView("V_BuyStamina", 6);
		this.modeler = this.BuildModel("M_BuyStamina");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BuyStamina>();
		this._model.Viewer = this.viewer.GetComponent<V_BuyStamina>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// _kind is 2 for stamina and 1 for health.
	/// </summary>
	public virtual   void  SetInfo(object _param, int _kind)
	{
		this._model.SetInfo(_param, _kind);
	}
}
