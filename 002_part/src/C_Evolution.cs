using System;
using haxe.lang;
[System.Serializable]
public class C_Evolution : ControlBase
{
	private M_Evolution _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Evolution";
		this.viewer = this.BuildView("V_Evolution", 2);
		this.modeler = this.BuildModel("M_Evolution");
		this._model = this.modeler.GetComponent<M_Evolution>();
		this._model.Viewer = this.viewer.GetComponent<V_Evolution>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
		this._model.init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
}
