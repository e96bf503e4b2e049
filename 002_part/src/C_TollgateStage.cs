using System;
using haxe.lang;
[System.Serializable]
public class C_TollgateStage : ControlBase
{
	public C_TollgateStage() : base()
	{
		
	}
	
	private M_TollgateStage _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_TollgateStage";
		this.viewer = this.BuildView("V_TollgateStage", 7);
		this.modeler = this.BuildModel("M_TollgateStage");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_TollgateStage) this.modeler.GetComponent<M_TollgateStage>() );
		this._model.Viewer = ((V_TollgateStage) this.viewer.GetComponent<V_TollgateStage>() );
		this._model.Msger = newmsger;
	}
	
	public virtual   void  Init(DynamicObject _data)
	{
		this._model.Init(_data);
	}
}
