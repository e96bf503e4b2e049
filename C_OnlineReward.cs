/*
 * Builds its own view and model, links the model to the view's V_OnlineReward component and a
 * derived channel, and then calls the model's Init with no data.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OnlineReward : ControlBase
{
	public C_OnlineReward() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_OnlineReward";
		this.viewer = this.BuildView("V_OnlineReward", 5);
		this.modeler = this.BuildModel("M_OnlineReward");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OnlineReward script = this.modeler.GetComponent<M_OnlineReward>();
		script.Viewer = this.viewer.GetComponent<V_OnlineReward>();
		script.Msger = newmsger;
		script.Init();
	}
}
