/*
 * Builds the sell bag goods window: creates its view and model and gives the model the view and a
 * messenger derived from the given one.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_SellBagGoods : ControlBase
{
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_SellBagGoods";
		this.viewer = this.BuildView("V_SellBagGoods", 8);
		this.modeler = this.BuildModel("M_SellBagGoods");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		M_SellBagGoods script = this.modeler.GetComponent<M_SellBagGoods>();
		script.Viewer = this.viewer.GetComponent<V_SellBagGoods>();
		script.Msger = newmsger;
	}
}
