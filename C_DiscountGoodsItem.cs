using System;
using haxe.lang;
[System.Serializable]
public class C_DiscountGoodsItem : ControlBase
{
	public C_DiscountGoodsItem() : base()
	{
		
	}
	
	private M_DiscountGoodsItem _model;
	
	/// <summary>
	/// The row's view is the shop's copy of its goods template; the model talks on the shop's
	/// Msger, where the shop hears "discount_item_info".
	/// </summary>
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_DiscountGoodsItem";
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_DiscountGoodsItem");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_DiscountGoodsItem>();
		this._model.Viewer = this.viewer.GetComponent<V_DiscountGoodsItem>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(object _info)
	{
		this._model.SetInfo(_info);
	}
}
