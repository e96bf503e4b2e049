/*
 * Builds the black ship confirm tips: the view goes under _viewParent, the model is created under
 * _modelParent, and the model gets its view and a derived messenger before Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipConfirmTips : ControlBase
{
	public C_BlackShipConfirmTips() : base()
	{
		
	}
	
	/// <summary>
	/// Takes the model parent before the view parent, the reverse of the capture item's Build.
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_BlackShipConfirmTips";
		this.viewer = this.BuildView("V_BlackShipConfirmTips", 5);
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_BlackShipConfirmTips", _modelParent);
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_BlackShipConfirmTips script = this.modeler.GetComponent<M_BlackShipConfirmTips>();
		script.Viewer = this.viewer.GetComponent<V_BlackShipConfirmTips>();
		script.Msger = newmsger;
		script.Init();
	}
}
