/*
 * Creates a fruit inherit model under _parentObj for an existing view, wires it, runs init, and
 * forwards the item's index, data and selection frame state to it.
 */
using System;
using haxe.lang;
/// <summary>
/// One fruit of the inheritance list, on a view the list has already made.
/// </summary>
[System.Serializable]
public class C_FruitInheritItem : ControlBase
{
	private M_FruitInheritItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_FruitInheritItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_FruitInheritItem", _parentObj);
		this._model = this.modeler.GetComponent<M_FruitInheritItem>();
		this._model.Viewer = this.viewer.GetComponent<V_FruitInheritItem>();
		// The messenger is built and assigned in one step, still ahead of init, so the model has
		// both Viewer and Msger by the time init runs.
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
		this._model.init();
	}
	
	public virtual   void  SetInfo(int _index, object _info)
	{
		this._model.SetInfo(_index, _info);
	}
	
	public virtual   void  SetSelectFrame(bool _show)
	{
		this._model.SetSelectFrame(_show);
	}
}
