using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipVipTips : ControlBase
{
	public C_BlackShipVipTips() : base()
	{
		
	}
	
	private M_BlackShipVipTips _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BlackShipVipTips";
		this.viewer = this.BuildView("V_BlackShipVipTips", 5);
		this.modeler = this.BuildModel("M_BlackShipVipTips");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_BlackShipVipTips) this.modeler.GetComponent<M_BlackShipVipTips>() );
		this._model.Viewer = ((V_BlackShipVipTips) this.viewer.GetComponent<V_BlackShipVipTips>() );
		this._model.Msger = newmsger;
		this._model.Init();
	}
}
