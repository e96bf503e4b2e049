/*
 * Builds the my-capture window: a new view under the window's view, a model created under the
 * window's model, and the model wired with that view and a derived messenger.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipMyCapture : ControlBase
{
	public C_BlackShipMyCapture() : base()
	{
		
	}
	
	/// <summary>
	/// The caller passes the window's view transform first and its model transform second.
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _viewParent, global::UnityEngine.Transform _modelParent, DynamicObject _data)
	{
		this.name = "M_BlackShipMyCapture";
		this.viewer = this.BuildView("V_BlackShipMyCapture", 5);
		this.viewer.transform.parent = _viewParent;
		// The model parent goes to BuildModel itself here, where the list items set
		// transform.parent afterwards instead.
		this.modeler = this.BuildModel("M_BlackShipMyCapture", _modelParent);
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_BlackShipMyCapture script = this.modeler.GetComponent<M_BlackShipMyCapture>();
		script.Viewer = this.viewer.GetComponent<V_BlackShipMyCapture>();
		script.Msger = newmsger;
	}
}
