/*
 * Builds view and model, links them through a derived channel, and forwards DynamicObject data to
 * the model on SetInfo.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_LevelUp : ControlBase
{
	public C_LevelUp() : base()
	{
		
	}
	
	/// <summary>
	/// Public, so other code can reach the model directly; it stays null until Build runs.
	/// </summary>
	public M_LevelUp _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_LevelUp";
		this.viewer = this.BuildView("V_LevelUp", 6);
		this.modeler = this.BuildModel("M_LevelUp");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_LevelUp>();
		this._model.Viewer = this.viewer.GetComponent<V_LevelUp>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(DynamicObject _info)
	{
		this._model.SetInfo(_info);
	}
}
