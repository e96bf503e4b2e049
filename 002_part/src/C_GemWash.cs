using System;
using haxe.lang;
[System.Serializable]
public class C_GemWash : ControlBase
{
	public C_GemWash() : base()
	{
		
	}
	
	private M_GemWash _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GemWash";
		this.viewer = this.BuildView("V_GemWash", 5);
		this.modeler = this.BuildModel("M_GemWash");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_GemWash) this.modeler.GetComponent<M_GemWash>() );
		this._model.Viewer = ((V_GemWash) this.viewer.GetComponent<V_GemWash>() );
		this._model.Msger = newmsger;
	}
	
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
