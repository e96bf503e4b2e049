using System;
using haxe.lang;
[System.Serializable]
public class C_TattooBox : ControlBase
{
	private M_TattooBox _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_TattooBox";
		this.viewer = this.BuildView("V_TattooBox", 2);
		this.modeler = this.BuildModel("M_TattooBox");
		this._model = this.modeler.GetComponent<M_TattooBox>();
		this._model.Viewer = this.viewer.GetComponent<V_TattooBox>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
}
