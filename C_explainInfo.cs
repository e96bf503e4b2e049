/*
 * Builds the explanation window, wires its model to the view and a derived messenger, and forwards
 * setInfo to the model, which exists only after Build.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_explainInfo : ControlBase
{
	private M_explainInfo _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_explainInfo";
		this.viewer = this.BuildView("V_explainInfo", 8);
		this.modeler = this.BuildModel("M_explainInfo");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_explainInfo>();
		this._model.Viewer = this.viewer.GetComponent<V_explainInfo>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  setInfo(object _param)
	{
		this._model.setInfo(_param);
	}
}
