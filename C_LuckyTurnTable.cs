/*
 * Creates view and model together and wires the model to the view's V_LuckyTurnTable component and
 * to a channel built from the caller's; the controller keeps no model field.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_LuckyTurnTable : ControlBase
{
	public C_LuckyTurnTable() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_LuckyTurnTable";
		this.viewer = this.BuildView("V_LuckyTurnTable", 6);
		this.modeler = this.BuildModel("M_LuckyTurnTable");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_LuckyTurnTable script = this.modeler.GetComponent<M_LuckyTurnTable>();
		script.Viewer = this.viewer.GetComponent<V_LuckyTurnTable>();
		script.Msger = newmsger;
	}
}
