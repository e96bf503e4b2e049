/*
 * Makes one store entry: a new view at _pos under _viewParent, a model under _modelParent, and
 * Init with the entry's data.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipStoreItem : ControlBase
{
	public C_BlackShipStoreItem() : base()
	{
		
	}
	
	public virtual  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent, UnityEngine.Vector3 _pos, object _data)
	{
		this.name = "M_BlackShipStoreItem";
		this.viewer = this.BuildView("V_BlackShipStoreItem", 5);
		this.viewer.transform.parent = _viewParent;
		this.viewer.transform.localPosition = _pos;
		this.modeler = this.BuildModel("M_BlackShipStoreItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_BlackShipStoreItem script = this.modeler.GetComponent<M_BlackShipStoreItem>();
		script.Viewer = this.viewer.GetComponent<V_BlackShipStoreItem>();
		script.Msger = newmsger;
		// _data must be a DynamicObject or null; any other type throws InvalidCastException here,
		// after both objects already exist.
		script.Init((DynamicObject) _data);
	}
}
