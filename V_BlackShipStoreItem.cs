/*
 * One store entry's work trigger, cost, time, gift and type labels, and head and background
 * sprites.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipStoreItem : ViewBase
{
	public MVCEventTrigger WorkBtn;
	public UILabel CostDes;
	public UILabel TimeDes;
	public UILabel GiftItemText;
	public UILabel TypeText;
	public UISprite HeadIcon;
	public UISprite BgFont;
	public UISprite BgBack;
}
