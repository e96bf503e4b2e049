/*
 * Builds its own view and model and links them through a derived channel.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Mission : ControlBase
{
	public C_Mission() : base()
	{
		
	}
	
	private M_Mission _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Mission";
		this.viewer = this.BuildView("V_Mission", 4);
		this.modeler = this.BuildModel("M_Mission");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_Mission>();
		this._model.Viewer = this.viewer.GetComponent<V_Mission>();
		this._model.Msger = newmsger;
	}
	
	public override  void  Destroy()
	{
		// The model is destroyed before the base, so it shuts down while its view is still there.
		this._model.Destroy();
		base.Destroy();
	}
}
