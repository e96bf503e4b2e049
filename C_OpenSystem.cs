/*
 * Builds the open system window, wires its model to the view and a derived messenger, and forwards
 * SetInfo's DynamicObject to the model, which only Build sets.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenSystem : ControlBase
{
	public C_OpenSystem() : base()
	{
		
	}
	
	private M_OpenSystem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_OpenSystem";
		this.viewer = this.BuildView("V_OpenSystem", 6);
		this.modeler = this.BuildModel("M_OpenSystem");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_OpenSystem>();
		this._model.Viewer = this.viewer.GetComponent<V_OpenSystem>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(DynamicObject _info)
	{
		this._model.SetInfo(_info);
	}
}
