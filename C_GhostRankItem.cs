/*
 * Builds a model object for a view object the caller already owns, parents the model under a
 * caller-given transform, and links the model to that view's V_GhostRankItem component and to a
 * new message channel before init runs; SetInfo then passes data to the model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostRankItem : ControlBase
{
	public C_GhostRankItem() : base()
	{
		
	}
	
	private M_GhostRankItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_GhostRankItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_GhostRankItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GhostRankItem>();
		this._model.Viewer = this.viewer.GetComponent<V_GhostRankItem>();
		this._model.Msger = newmsger;
		this._model.init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
}
