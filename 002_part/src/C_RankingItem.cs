using System;
using haxe.lang;
[System.Serializable]
public class C_RankingItem : ControlBase
{
	private M_RankingItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_RankingItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_RankingItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = ((M_RankingItem) this.modeler.GetComponent<M_RankingItem>() );
		this._model.Viewer = ((V_RankingItem) this.viewer.GetComponent<V_RankingItem>() );
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetType(int _type)
	{
		this._model.SetType(_type);
	}
	
	public virtual   void  SetInfo(object _data, object _color)
	{
		this._model.SetInfo(_data, _color);
	}
}
