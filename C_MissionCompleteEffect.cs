/*
 * Builds its own view and model, links them through a channel derived from the caller's, and keeps
 * the model so SetInfo can pass DynamicObject data straight to it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_MissionCompleteEffect : ControlBase
{
	public C_MissionCompleteEffect() : base()
	{
		
	}
	
	private M_MissionCompleteEffect _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_MissionCompleteEffect";
		this.viewer = this.BuildView("V_MissionCompleteEffect", 6);
		this.modeler = this.BuildModel("M_MissionCompleteEffect");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_MissionCompleteEffect>();
		this._model.Viewer = this.viewer.GetComponent<V_MissionCompleteEffect>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(DynamicObject _info)
	{
		// Call after Build; _model is null before that.
		this._model.SetInfo(_info);
	}
}
