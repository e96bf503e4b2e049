/*
 * Builds view and model, connects them through a channel derived from the caller's, and passes the
 * DynamicObject data to the model's Init as the last step of Build.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OAItemDes : ControlBase
{
	public C_OAItemDes() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger, DynamicObject _data)
	{
		this.name = "M_OAItemDes";
		this.viewer = this.BuildView("V_OAItemDes", 5);
		this.modeler = this.BuildModel("M_OAItemDes");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OAItemDes script = this.modeler.GetComponent<M_OAItemDes>();
		script.Viewer = this.viewer.GetComponent<V_OAItemDes>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
