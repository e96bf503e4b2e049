using System;
using haxe.lang;
[System.Serializable]
public class C_GhostLand : ControlBase
{
	public C_GhostLand() : base()
	{
		
	}
	
	private M_GhostLand _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GhostLand";
		this.viewer = this.BuildView("V_GhostLand", 7);
		this.modeler = this.BuildModel("M_GhostLand");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_GhostLand) this.modeler.GetComponent<M_GhostLand>() );
		this._model.Viewer = ((V_GhostLand) this.viewer.GetComponent<V_GhostLand>() );
		this._model.Msger = newmsger;
		this._model.init();
	}
	
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
