/*
 * Builds view and model, links them with a derived channel, and passes the given data to the
 * model's Init at the end of Build, so one call both builds and fills it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_ItemDes : ControlBase
{
	public C_ItemDes() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, object _data)
	{
		this.name = "M_ItemDes";
		this.viewer = this.BuildView("V_ItemDes", 5);
		this.modeler = this.BuildModel("M_ItemDes");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_ItemDes script = this.modeler.GetComponent<M_ItemDes>();
		script.Viewer = this.viewer.GetComponent<V_ItemDes>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
