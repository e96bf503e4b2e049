using System;
using haxe.lang;
[System.Serializable]
public class C_ExchangeTattoo : ControlBase
{
	private M_ExchangeTattoo _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_ExchangeTattoo";
		this.viewer = this.BuildView("V_ExchangeTattoo", 3);
		this.modeler = this.BuildModel("M_ExchangeTattoo");
		this._model = this.modeler.GetComponent<M_ExchangeTattoo>();
		this._model.Viewer = this.viewer.GetComponent<V_ExchangeTattoo>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
}
