/*
 * Attaches a new M_LimitActivityItem model to a caller-owned view object, parents the model under
 * the given transform, and links it to the view component and a derived channel; data and
 * placement come later through SetInfo and SetPosition.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_LimitActivityItem : ControlBase
{
	public C_LimitActivityItem() : base()
	{
		
	}
	
	private M_LimitActivityItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_LimitActivityItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_LimitActivityItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_LimitActivityItem>();
		this._model.Viewer = this.viewer.GetComponent<V_LimitActivityItem>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _param)
	{
		this._model.SetInfo(_param);
	}
	
	public virtual   void  SetPosition(UnityEngine.Vector3 _pos)
	{
		// Local position, so the value is measured from the view's parent; for example (0, -80, 0)
		// puts it 80 units along negative y from the parent's origin.
		this.viewer.transform.localPosition = _pos;
	}
}
