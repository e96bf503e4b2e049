/*
 * Makes one entry of the capture list: a new view placed at the given local position under the
 * list's view, a model under the list's model, then Init with the entry's data.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipCaptureItem : ControlBase
{
	public C_BlackShipCaptureItem() : base()
	{
		
	}
	
	/// <summary>
	/// The caller passes the list's view transform first and its model transform second.
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _viewParent, global::UnityEngine.Transform _modelParent, UnityEngine.Vector3 _pos, DynamicObject _data)
	{
		this.name = "M_BlackShipCaptureItem";
		this.viewer = this.BuildView("V_BlackShipCaptureItem", 5);
		this.viewer.transform.parent = _viewParent;
		// Set after reparenting, so _pos is relative to the view parent: (0, -80, 0) puts the
		// entry 80 units below that parent's origin.
		this.viewer.transform.localPosition = _pos;
		this.modeler = this.BuildModel("M_BlackShipCaptureItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_BlackShipCaptureItem script = this.modeler.GetComponent<M_BlackShipCaptureItem>();
		script.Viewer = this.viewer.GetComponent<V_BlackShipCaptureItem>();
		script.Msger = newmsger;
		script.Init(_data);
	}
}
