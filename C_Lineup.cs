/*
 * Builds its own view and model and gives the model its V_Lineup view component and a channel
 * derived from the caller's; the model is neither stored nor initialised here.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Lineup : ControlBase
{
	public C_Lineup() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Lineup";
		this.viewer = this.BuildView("V_Lineup", 3);
		this.modeler = this.BuildModel("M_Lineup");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_Lineup script = this.modeler.GetComponent<M_Lineup>();
		script.Viewer = this.viewer.GetComponent<V_Lineup>();
		script.Msger = newmsger;
	}
}
