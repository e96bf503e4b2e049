/*
 * Builds the gem wash list window and its model, wires the model with the view and a messenger
 * derived from the given one, and forwards SetInfo data to it after Build.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GemWashList : ControlBase
{
	public C_GemWashList() : base()
	{
		
	}
	
	private M_GemWashList _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GemWashList";
		this.viewer = this.BuildView("V_GemWashList", 6);
		this.modeler = this.BuildModel("M_GemWashList");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GemWashList>();
		this._model.Viewer = this.viewer.GetComponent<V_GemWashList>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _param)
	{
		this._model.SetInfo(_param);
	}
}
