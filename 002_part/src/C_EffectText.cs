using System;
using haxe.lang;
[System.Serializable]
public class C_EffectText : ControlBase
{
	private M_EffectText _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_EffectText";
		this.viewer = this.BuildView("V_EffectText", 6);
		this.modeler = this.BuildModel("M_EffectText");
		this._model = this.modeler.GetComponent<M_EffectText>();
		this._model.Viewer = this.viewer.GetComponent<V_EffectText>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
	
	public virtual   void  Init(string _str)
	{
		this._model.Init(_str);
	}
}
