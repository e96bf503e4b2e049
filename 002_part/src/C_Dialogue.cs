using System;
using haxe.lang;
/// <summary>
/// The scene dialogue, the window of WIN_ID.WIN_ID_SENCE_DIALOG.
/// </summary>
[System.Serializable]
public class C_Dialogue : ControlBase
{
	public C_Dialogue() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Dialogue";
		this.viewer = this.BuildView("V_Dialogue", 7);
		this.modeler = this.BuildModel("M_Dialogue");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_Dialogue script = ((M_Dialogue) this.modeler.GetComponent<M_Dialogue>() );
		script.Viewer = ((V_Dialogue) this.viewer.GetComponent<V_Dialogue>() );
		script.Msger = newmsger;
		script.Init();
	}
}
