using System;
using haxe.lang;
[System.Serializable]
public class C_FightDrop : ControlBase
{
	private M_FightDrop _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_FightDrop";
		this.viewer = this.BuildView("V_FightDrop", 6);
		this.modeler = this.BuildModel("M_FightDrop");
		this._model = this.modeler.GetComponent<M_FightDrop>();
		this._model.Viewer = this.viewer.GetComponent<V_FightDrop>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
	
	public virtual   void  Init(string _hp, UnityEngine.Color _color)
	{
		this._model.Init(_hp, _color);
	}
}
