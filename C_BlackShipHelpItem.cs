/*
 * Attaches a new help item model to a view the caller already made, parents the model under
 * _parentObj, wires and initialises it, then forwards SetInfo to it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipHelpItem : ControlBase
{
	public C_BlackShipHelpItem() : base()
	{
		
	}
	
	private M_BlackShipHelpItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_BlackShipHelpItem";
		// No view is built here, so _viewer must already carry a V_BlackShipHelpItem component.
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_BlackShipHelpItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipHelpItem>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipHelpItem>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
}
