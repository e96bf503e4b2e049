using System;
using haxe.lang;
[System.Serializable]
public class C_FightSpeed2xBtn : ControlBase
{
	private M_FightSpeed2xBtn _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_FightSpeed2xBtn";
		this.viewer = this.BuildView("V_FightSpeed2xBtn", 3);
		this.modeler = this.BuildModel("M_FightSpeed2xBtn");
		this._model = this.modeler.GetComponent<M_FightSpeed2xBtn>();
		this._model.Viewer = this.viewer.GetComponent<V_FightSpeed2xBtn>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
	
	/// <summary>
	/// The button starts in the speed state the fight is in.
	/// </summary>
	public virtual   void  Init(bool _isClicked)
	{
		this._model.Init(_isClicked);
	}
}
