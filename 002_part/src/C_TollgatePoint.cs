using System;
using haxe.lang;
[System.Serializable]
public class C_TollgatePoint : ControlBase
{
	public C_TollgatePoint() : base()
	{
		
	}
	
	private M_TollgatePoint _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_TollgatePoint";
		this.viewer = this.BuildView("V_TollgatePoint", 7);
		this.modeler = this.BuildModel("M_TollgatePoint");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_TollgatePoint) this.modeler.GetComponent<M_TollgatePoint>() );
		this._model.Viewer = ((V_TollgatePoint) this.viewer.GetComponent<V_TollgatePoint>() );
		this._model.Msger = newmsger;
	}
	
	public override  void  Destroy()
	{
		this._model.RemoveEventListener();
		base.Destroy();
	}
}
