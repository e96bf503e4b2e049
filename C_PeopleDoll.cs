using System;
using haxe.lang;
/// <summary>
/// A fighter's 3D doll shown in a window: its view stands for the 3D model named and is parented
/// under _viewParent, its model object under _modelParent.
/// </summary>
[System.Serializable]
public class C_PeopleDoll : ControlBase
{
	public M_PeopleDoll Modeler;
	
	public virtual   void  Build(NotificationCenter _perDefinedMsger, string _modelName, global::UnityEngine.Transform _viewParent, global::UnityEngine.Transform _modelParent)
	{
		this.name = "M_PeopleDoll";
		this.viewer = this.BuildView("V_PeopleDoll", 5);
		this.viewer.name = _modelName;
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_PeopleDoll", _modelParent);
		this.Modeler = this.modeler.GetComponent<M_PeopleDoll>();
		this.Modeler.Viewer = this.viewer.GetComponent<V_PeopleDoll>();
		this.Modeler.Msger = this.BuildMsger(_perDefinedMsger);
	}
}
