using System;
using haxe.lang;
[System.Serializable]
public class C_FightSkipBtn : ControlBase
{
	private M_FightSkipBtn _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_FightSkipBtn";
		this.viewer = this.BuildView("V_FightSkipBtn", 3);
		this.modeler = this.BuildModel("M_FightSkipBtn");
		this._model = this.modeler.GetComponent<M_FightSkipBtn>();
		this._model.Viewer = this.viewer.GetComponent<V_FightSkipBtn>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
		this._model.Init();
	}
}
