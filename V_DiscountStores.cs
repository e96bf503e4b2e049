/*
 * Holds a discount store's references: a charge trigger, a goods item transform, a scroll view and
 * a top message, plus a buy-info group with two icons, price, intro and count labels, and more,
 * less, most, confirm and close triggers.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_DiscountStores : MonoBehaviour
{

	public MVCEventTrigger GoChargeBtn;
	public Transform DiscountGoodsItem;
	public Transform GoodsScrollView;
	public UILabel TopMsg;

	public Transform BuyInfo;
	public UISprite BuyTypeIcon;
	public UISprite BuyInfoIcon;
	public UILabel BuyInfoPrice;
	public UILabel BuyInfoIntro;
	public UILabel BuyInfoNum;
	public MVCEventTrigger BuyMore;
	public MVCEventTrigger BuyLess;
	public MVCEventTrigger BuyMost;
	public MVCEventTrigger BuyComfirmBtn;
	public MVCEventTrigger BuyCloseBtn;

	public virtual void Main()
    {

	}
}
