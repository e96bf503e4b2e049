/*
 * Builds its own view and model, hands the model its V_LoginTurntable component and a channel
 * derived from the caller's, and keeps no reference to the model afterwards.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_LoginTurntable : ControlBase
{
	public C_LoginTurntable() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_LoginTurntable";
		this.viewer = this.BuildView("V_LoginTurntable", 6);
		this.modeler = this.BuildModel("M_LoginTurntable");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_LoginTurntable script = this.modeler.GetComponent<M_LoginTurntable>();
		script.Viewer = this.viewer.GetComponent<V_LoginTurntable>();
		script.Msger = newmsger;
	}
}
