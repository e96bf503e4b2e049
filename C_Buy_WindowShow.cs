/*
 * Builds the purchase window's view and model and wires them together; the caller then calls Init
 * with the goods data, gold and current page, which go unchanged to the model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Buy_WindowShow : ControlBase
{
	private M_Buy_WindowShow _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Buy_WindowShow";
		this.viewer = this.BuildView("V_Buy_WindowShow", 8);
		this.modeler = this.BuildModel("M_Buy_WindowShow");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_Buy_WindowShow>();
		this._model.Viewer = this.viewer.GetComponent<V_Buy_WindowShow>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// Must follow Build, which is where _model is set.
	/// </summary>
	public virtual   void  Init(object _param, int _gold, int _curPage)
	{
		this._model.Init(_param, _gold, _curPage);
	}
}
