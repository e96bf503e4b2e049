/*
 * Builds its own view and model and links them through a derived channel; the caller later fills
 * it through Init, which hands the data to the model's setInfo.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_ItemIcon : ControlBase
{
	public C_ItemIcon() : base()
	{
		
	}
	
	private M_ItemIcon _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_ItemIcon";
		this.viewer = this.BuildView("V_ItemIcon", 5);
		this.modeler = this.BuildModel("M_ItemIcon");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_ItemIcon>();
		this._model.Viewer = this.viewer.GetComponent<V_ItemIcon>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  Init(object info)
	{
		// Valid only after Build, which assigns _model.
		this._model.setInfo(info);
	}
	
	public override  void  Destroy()
	{
		base.Destroy();
	}
}
