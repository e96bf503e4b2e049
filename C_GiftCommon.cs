/*
 * Creates both view and model itself, then hands the model its V_GiftCommon component and a
 * channel derived from the caller's; no reference to the model is kept.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GiftCommon : ControlBase
{
	public C_GiftCommon() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GiftCommon";
		this.viewer = this.BuildView("V_GiftCommon", 6);
		this.modeler = this.BuildModel("M_GiftCommon");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_GiftCommon script = this.modeler.GetComponent<M_GiftCommon>();
		script.Viewer = this.viewer.GetComponent<V_GiftCommon>();
		script.Msger = newmsger;
	}
}
