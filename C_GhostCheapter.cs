/*
 * Wraps a chapter view the caller already made: creates the model under _parentObj, hands it the
 * view and a messenger, runs init, and forwards SetInfo to it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostCheapter : ControlBase
{
	public C_GhostCheapter() : base()
	{
		
	}
	
	private M_GhostCheapter _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_GhostCheapter";
		// No view is built here, so _viewer must already carry a V_GhostCheapter component.
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_GhostCheapter");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GhostCheapter>();
		this._model.Viewer = this.viewer.GetComponent<V_GhostCheapter>();
		this._model.Msger = _perDefinedMsger;
		this._model.init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
}
