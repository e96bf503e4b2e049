/*
 * Holds one discounted goods entry's references: a buy trigger, old and new price labels, name,
 * remaining time and count labels, an icon and a tag transform.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_DiscountGoodsItem : MonoBehaviour
{

	public MVCEventTrigger BuySpecialBtn;
	public UILabel OldPrice;
	public UILabel NewPrice;
	public UILabel GoodsName;
	public UILabel RemainTime;
	public UILabel RemainNum;
	public UISprite GoodsIcon;
	public Transform TagIcon;

	public virtual void Main()
    {

	}
}
