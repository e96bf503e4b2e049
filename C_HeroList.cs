/*
 * Wraps one hero list entry around a view object the caller supplies. Build creates the model
 * under the given parent and gives it the view component and a messenger from BuildMsger. SetInfo
 * forwards page data to the model, and SetPosition moves the view.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_HeroList : ControlBase
{
	public C_HeroList() : base()
	{
		
	}
	
	private M_HeroList _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_lianmeng_Tollgate_stage";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_HeroList");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_HeroList>();
		this._model.Viewer = this.viewer.GetComponent<V_HeroList>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _param, int curpage, int i)
	{
		this._model.SetInfo(_param, curpage, i);
	}
	
	public virtual   void  SetPosition(UnityEngine.Vector3 _pos)
	{
		// Sets the local position, so _pos is measured relative to the view's parent.
		this.viewer.transform.localPosition = _pos;
	}
}
