/*
 * Builds its own view and model and links the model to the view's V_MagicSource component and a
 * channel derived from the caller's, storing the model in _model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_MagicSource : ControlBase
{
	public C_MagicSource() : base()
	{
		
	}
	
	private M_MagicSource _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_MagicSource";
		this.viewer = this.BuildView("V_MagicSource", 5);
		this.modeler = this.BuildModel("M_MagicSource");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_MagicSource>();
		this._model.Viewer = this.viewer.GetComponent<V_MagicSource>();
		this._model.Msger = newmsger;
	}
}
