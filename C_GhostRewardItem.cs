/*
 * Pairs a caller-supplied view object with a newly built M_GhostRewardItem model parented under
 * the given transform, gives the model the view's component and a channel from BuildMsger, and
 * runs init once both are set.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostRewardItem : ControlBase
{
	public C_GhostRewardItem() : base()
	{
		
	}
	
	private M_GhostRewardItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_GhostRewardItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_GhostRewardItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GhostRewardItem>();
		this._model.Viewer = this.viewer.GetComponent<V_GhostRewardItem>();
		this._model.Msger = newmsger;
		this._model.init();
	}
	
	public virtual   void  SetInfo(object _info)
	{
		// Works only after Build, since _model is null until Build assigns it.
		this._model.SetInfo(_info);
	}
}
