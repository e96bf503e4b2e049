/*
 * Wraps one ghost point item around a view object the caller already owns. Build creates only the
 * model, puts it under the given parent transform and wires in the view component. SetInfo,
 * freshStar and changeState forward straight to the model, so Build must run before any of them.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostPointItem : ControlBase
{
	public C_GhostPointItem() : base()
	{
		
	}
	
	private M_GhostPointItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_GhostPointItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_GhostPointItem");
		// Places the model object under the caller-supplied transform.
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GhostPointItem>();
		this._model.Viewer = this.viewer.GetComponent<V_GhostPointItem>();
		this._model.Msger = _perDefinedMsger;
		this._model.init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
	
	public virtual   void  freshStar(int _num)
	{
		this._model.SetStar(_num);
	}
	
	public virtual   void  changeState(string _state)
	{
		this._model.changeState(_state);
	}
}
