using System;
using haxe.lang;
/// <summary>
/// A 3D model shown in a window: its view stands for the model named and is parented under
/// _viewParent, its model object under _modelParent.
/// </summary>
[System.Serializable]
public class C_Puppet : ControlBase
{
	public M_Puppet Modeler;
	
	public virtual   void  Build(NotificationCenter _perDefinedMsger, string _modelName, global::UnityEngine.Transform _viewParent, global::UnityEngine.Transform _modelParent)
	{
		this.name = "M_Puppet";
		this.viewer = this.BuildView("V_Puppet", 5);
		this.viewer.name = _modelName;
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_Puppet", _modelParent);
		this.Modeler = this.modeler.GetComponent<M_Puppet>();
		this.Modeler.Viewer = this.viewer.GetComponent<V_Puppet>();
		this.Modeler.Msger = this.BuildMsger(_perDefinedMsger);
	}
}
