/*
 * Builds its own view and model and links them through a derived channel; the caller then supplies
 * the item data, level and state through Init, which the model receives unchanged.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Item : ControlBase
{
	public C_Item() : base()
	{
		
	}
	
	private M_Item _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Item";
		this.viewer = this.BuildView("V_Item", 5);
		this.modeler = this.BuildModel("M_Item");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		// The model component is cached so Init can reach it without another lookup.
		this._model = this.modeler.GetComponent<M_Item>();
		this._model.Viewer = this.viewer.GetComponent<V_Item>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// Must run after Build, because the model is assigned there.
	/// </summary>
	public virtual   void  Init(object info, int level, int ballState)
	{
		this._model.setInfo(info, level, ballState);
	}
	
	public override  void  Destroy()
	{
		base.Destroy();
	}
}
