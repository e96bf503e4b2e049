/*
 * Wraps a room view the caller already made: only the model is created, parented under _parentObj
 * and wired with that view and a derived messenger before Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipRoom : ControlBase
{
	public C_BlackShipRoom() : base()
	{
		
	}
	
	private M_BlackShipRoom _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_BlackShipRoom";
		// _viewer must carry a V_BlackShipRoom component.
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_BlackShipRoom");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipRoom>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipRoom>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
}
