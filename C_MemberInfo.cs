/*
 * Attaches a new M_MemberInfo model to a view object supplied by the caller and parents the model
 * under the given transform; the model is linked to the view component and a derived channel, and
 * later receives data through SetInfo.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_MemberInfo : ControlBase
{
	public C_MemberInfo() : base()
	{
		
	}
	
	private M_MemberInfo _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_MemberInfo";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_MemberInfo");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_MemberInfo>();
		this._model.Viewer = this.viewer.GetComponent<V_MemberInfo>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// Sets a local position, so the value is relative to the view's parent.
	/// </summary>
	public virtual   void  SetPosition(UnityEngine.Vector3 _pos)
	{
		this.viewer.transform.localPosition = _pos;
	}
	
	public virtual   void  SetInfo(object _param)
	{
		// Requires Build first, which assigns _model.
		this._model.SetInfo(_param);
	}
}
