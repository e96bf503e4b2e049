using System;
using haxe.lang;
[System.Serializable]
public class C_DiscountStores : ControlBase
{
	public C_DiscountStores() : base()
	{
		
	}
	
	private M_DiscountStores _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_DiscountStores";
		this.viewer = this.BuildView("V_DiscountStores", 5);
		this.modeler = this.BuildModel("M_DiscountStores");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_DiscountStores) this.modeler.GetComponent<M_DiscountStores>() );
		this._model.Viewer = ((V_DiscountStores) this.viewer.GetComponent<V_DiscountStores>() );
		this._model.Msger = newmsger;
	}
	
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
