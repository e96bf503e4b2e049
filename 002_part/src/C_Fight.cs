using System;
using haxe.lang;
[System.Serializable]
public class C_Fight : ControlBase
{
	private M_Fight _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Fight";
		this.viewer = this.BuildView("V_Fight", 1);
		this.modeler = this.BuildModel("M_Fight");
		this._model = this.modeler.GetComponent<M_Fight>();
		this._model.Viewer = this.viewer.GetComponent<V_Fight>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
		this._model.Init();
	}
}
