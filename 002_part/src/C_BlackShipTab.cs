using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipTab : ControlBase
{
	public C_BlackShipTab() : base()
	{
		
	}
	
	private M_BlackShipTab _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_BlackShipTab";
		this.viewer = this.BuildView("V_BlackShipTab", 5);
		this.modeler = this.BuildModel("M_BlackShipTab");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_BlackShipTab) this.modeler.GetComponent<M_BlackShipTab>() );
		this._model.Viewer = ((V_BlackShipTab) this.viewer.GetComponent<V_BlackShipTab>() );
		this._model.Msger = newmsger;
		this._model.Init();
	}
	
	/// <summary>
	/// The tab's child views are built apart from it, so they go first.
	/// </summary>
	public override  void  Destroy()
	{
		this._model.ChildDestroy();
		base.Destroy();
	}
}
