/*
 * Builds its own view and model, links the model to the view's V_OpenActivityContent component and
 * a channel derived from the caller's, and then calls Init, after both links are set.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_OpenActivityContent : ControlBase
{
	public C_OpenActivityContent() : base()
	{
		
	}
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_OpenActivityContent";
		this.viewer = this.BuildView("V_OpenActivityContent", 5);
		this.modeler = this.BuildModel("M_OpenActivityContent");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_OpenActivityContent script = this.modeler.GetComponent<M_OpenActivityContent>();
		script.Viewer = this.viewer.GetComponent<V_OpenActivityContent>();
		script.Msger = newmsger;
		script.Init();
	}
}
