using System;
using haxe.lang;
[System.Serializable]
public class C_Artifact : ControlBase
{
	private M_Artifact _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Artifact";
		this.viewer = this.BuildView("V_Artifact", 8);
		this.modeler = this.BuildModel("M_Artifact");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_Artifact) this.modeler.GetComponent<M_Artifact>() );
		this._model.Viewer = ((V_Artifact) this.viewer.GetComponent<V_Artifact>() );
		this._model.Msger = newmsger;
	}
}
