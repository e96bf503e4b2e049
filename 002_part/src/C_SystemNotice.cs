using System;
using haxe.lang;
[System.Serializable]
public class C_SystemNotice : ControlBase
{
	public C_SystemNotice() : base()
	{
		
	}
	
	private M_SystemNotice _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_SystemNotice";
		this.viewer = this.BuildView("V_SystemNotice", 7);
		this.modeler = this.BuildModel("M_SystemNotice");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_SystemNotice) this.modeler.GetComponent<M_SystemNotice>() );
		this._model.Viewer = ((V_SystemNotice) this.viewer.GetComponent<V_SystemNotice>() );
		this._model.Msger = newmsger;
	}
}
