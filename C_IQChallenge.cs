/*
 * Builds its own view and model, wires the model to the view component and a channel derived from
 * the caller's, and keeps the model so SetInfo can forward data and Destroy can shut it down
 * before the base runs.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_IQChallenge : ControlBase
{
	public C_IQChallenge() : base()
	{
		
	}
	
	private M_IQChallenge _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_IQChallenge";
		this.viewer = this.BuildView("V_IQChallenge", 5);
		this.modeler = this.BuildModel("M_IQChallenge");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_IQChallenge>();
		this._model.Viewer = this.viewer.GetComponent<V_IQChallenge>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// The model is destroyed before the base, while the view still exists.
	/// </summary>
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
	
	public virtual   void  SetInfo(object _param)
	{
		this._model.SetInfo(_param);
	}
}
