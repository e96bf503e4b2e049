/*
 * Builds the buy HP window, wires its model to the view and a derived messenger, and forwards
 * SetInfo; the model is set only in Build, so SetInfo must follow it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BuyHP : ControlBase
{
	public C_BuyHP() : base()
	{
		
	}
	
	private M_BuyHP _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BuyHP";
		this.viewer = this.BuildView("V_BuyHP", 6);
		this.modeler = this.BuildModel("M_BuyHP");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BuyHP>();
		this._model.Viewer = this.viewer.GetComponent<V_BuyHP>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _param)
	{
		this._model.SetInfo(_param);
	}
}
