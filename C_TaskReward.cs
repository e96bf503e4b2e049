/*
 * Builds the task reward window, wires its model to the view and a derived messenger, and passes
 * SetInfo's reward data to the model once Build has set it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_TaskReward : ControlBase
{
	public C_TaskReward() : base()
	{
		
	}
	
	private M_TaskReward _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_TaskReward";
		this.viewer = this.BuildView("V_TaskReward", 6);
		this.modeler = this.BuildModel("M_TaskReward");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_TaskReward>();
		this._model.Viewer = this.viewer.GetComponent<V_TaskReward>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(DynamicObject _info)
	{
		this._model.SetInfo(_info);
	}
}
