/*
 * Creates view and model together, stores the model's component, and gives it the view's
 * V_MagicStrength component plus a message channel derived from the one passed in.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_MagicStrength : ControlBase
{
	public C_MagicStrength() : base()
	{
		
	}
	
	private M_MagicStrength _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_MagicStrength";
		this.viewer = this.BuildView("V_MagicStrength", 5);
		this.modeler = this.BuildModel("M_MagicStrength");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_MagicStrength>();
		this._model.Viewer = this.viewer.GetComponent<V_MagicStrength>();
		this._model.Msger = newmsger;
	}
}
