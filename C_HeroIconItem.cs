/*
 * Attaches a newly built M_HeroIconItem model to a view object supplied by the caller, parents the
 * model under the given transform, and links it to the view component and a derived channel. The
 * model is not initialised here; data arrives later through SetHeroIconInfo.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_HeroIconItem : ControlBase
{
	public C_HeroIconItem() : base()
	{
		
	}
	
	private M_HeroIconItem _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_HeroIconItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_HeroIconItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_HeroIconItem>();
		this._model.Viewer = this.viewer.GetComponent<V_HeroIconItem>();
		this._model.Msger = newmsger;
	}
	
	/// <summary>
	/// The type value is passed to the model unchanged; its meaning is decided there.
	/// </summary>
	public virtual   void  SetHeroIconInfo(object _param, int _type)
	{
		this._model.SetHeroIconInfo(_param, _type);
	}
}
