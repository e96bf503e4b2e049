using System;
using haxe.lang;
[System.Serializable]
public class C_Backpack_baoshi_details : ControlBase
{
	private M_Backpack_baoshi_details _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_Backpack_baoshi_details";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_Backpack_baoshi_details");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_Backpack_baoshi_details) this.modeler.GetComponent<M_Backpack_baoshi_details>() );
		this._model.Viewer = ((V_Backpack_baoshi_details) this.viewer.GetComponent<V_Backpack_baoshi_details>() );
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _param)
	{
		this._model.SetInfo(_param);
	}
	
	public virtual   void  SetActive(bool _active)
	{
		this._model.SetActive(_active);
	}
	
	public virtual   void  SetPosition(UnityEngine.Vector3 _pos)
	{
		this._model.SetPosition(_pos);
	}
	
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
