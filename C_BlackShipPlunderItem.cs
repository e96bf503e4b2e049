/*
 * Makes one plunder list entry under the given view and model parents, places its view,
 * initialises the model with the entry's data, and keeps the model so SetColor can reach it.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipPlunderItem : ControlBase
{
	public C_BlackShipPlunderItem() : base()
	{
		
	}
	
	/// <summary>
	/// Null until Build runs, so SetColor must come after Build.
	/// </summary>
	private M_BlackShipPlunderItem _model;
	
	/// <summary>
	/// The caller hands the position over as an object.
	/// </summary>
	public virtual  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.Transform _modelParent, global::UnityEngine.Transform _viewParent, object _pos, DynamicObject _data)
	{
		this.name = "M_BlackShipPlunderItem";
		this.viewer = this.BuildView("V_BlackShipPlunderItem", 5);
		this.viewer.transform.parent = _viewParent;
		// _pos must be a boxed Vector3: null throws NullReferenceException and any other type
		// throws InvalidCastException.
		this.viewer.transform.localPosition = (UnityEngine.Vector3) _pos;
		this.modeler = this.BuildModel("M_BlackShipPlunderItem");
		this.modeler.transform.parent = _modelParent;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipPlunderItem>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipPlunderItem>();
		this._model.Msger = newmsger;
		this._model.Init(_data);
	}
	
	public virtual   void  SetColor(string _color)
	{
		this._model.SetColor(_color);
	}
}
