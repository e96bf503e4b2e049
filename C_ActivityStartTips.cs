/*
 * Creates the activity start tips view and model, gives the model its view and a derived
 * messenger, and forwards SetInfo and CloseCheck to it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_ActivityStartTips : ControlBase
{
	public C_ActivityStartTips() : base()
	{
		
	}
	
	/// <summary>
	/// Set only in Build; calling SetInfo or CloseCheck before Build throws NullReferenceException.
	/// </summary>
	private M_ActivityStartTips _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_ActivityStartTips";
		this.viewer = this.BuildView("V_ActivityStartTips", 6);
		this.modeler = this.BuildModel("M_ActivityStartTips");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_ActivityStartTips>();
		this._model.Viewer = this.viewer.GetComponent<V_ActivityStartTips>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(string _type)
	{
		this._model.SetInfo(_type);
	}
	
	public virtual   void  CloseCheck(string _type)
	{
		this._model.CloseCheck(_type);
	}
}
