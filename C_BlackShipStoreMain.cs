/*
 * Builds the store main window: the view goes under _viewParent, the model is created under
 * _modelParent, and the model gets its view and a derived messenger before Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipStoreMain : ControlBase
{
	public C_BlackShipStoreMain() : base()
	{
		
	}
	
	/// <summary>
	/// In this signature the model parent comes before the view parent.
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent)
	{
		this.name = "M_BlackShipStoreMain";
		this.viewer = this.BuildView("V_BlackShipStoreMain", 5);
		this.viewer.transform.parent = _viewParent;
		this.modeler = this.BuildModel("M_BlackShipStoreMain", _modelParent);
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_BlackShipStoreMain script = this.modeler.GetComponent<M_BlackShipStoreMain>();
		script.Viewer = this.viewer.GetComponent<V_BlackShipStoreMain>();
		script.Msger = newmsger;
		script.Init();
	}
}
