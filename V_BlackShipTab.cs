/*
 * Tab bar widgets: a close trigger, three tab triggers each with a sprite and label, tips objects
 * for plunder and capture, FightValue, DiaNum and MoneyNum labels, and LightCircle.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipTab : ViewBase
{
	public MVCEventTrigger CloseBtn;
	public MVCEventTrigger BlackShipBtn;
	public MVCEventTrigger PlunderBtn;
	public MVCEventTrigger CaptureBtn;
	public GameObject PlunderBtnTipsObj;
	public GameObject CaptureBtnTipsObj;
	public UILabel FightValue;
	public UILabel DiaNum;
	public UILabel MoneyNum;
	public UISprite BlackShipBtnPic;
	public UISprite PlunderBtnPic;
	public UISprite CaptureBtnPic;
	public UILabel BlackShipBtnText;
	public UILabel PlunderBtnText;
	public UILabel CaptureBtnText;
	public Transform LightCircle;
}
