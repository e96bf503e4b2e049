/*
 * Wraps a tollgate point view the caller already made: creates only the model, parents it under
 * _parentObj, and hands it that view and a messenger derived from the given one.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_TollgatePointItem : ControlBase
{
	public C_TollgatePointItem() : base()
	{
		
	}
	
	private M_TollgatePointItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_TollgatePointItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_TollgatePointItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_TollgatePointItem>();
		this._model.Viewer = this.viewer.GetComponent<V_TollgatePointItem>();
		this._model.Msger = newmsger;
	}
}
