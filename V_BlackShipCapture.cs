/*
 * Capture tab widgets: eight triggers, including the buy times confirm and cancel, labels for
 * cooling time, state, counts, cost and info, and roots for the buy panel, scroll list and help
 * item.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipCapture : ViewBase
{
	public MVCEventTrigger MyCaptureBtn;
	public MVCEventTrigger ReleaseBtn;
	public MVCEventTrigger ListBtn;
	public MVCEventTrigger AskHelpBtn;
	public MVCEventTrigger FightBackBtn;
	public MVCEventTrigger BuyTimes;
	public MVCEventTrigger BuyComfirm;
	public MVCEventTrigger BuyCancle;
	public UILabel CoolingTimeText;
	public UILabel CurIdState;
	public UILabel CaptureNumText;
	public UILabel ReleaseNumText;
	public UILabel BuyCost;
	public Transform BuyPanel;
	public Transform ScrollList;
	public Transform HelpItem;
	public UILabel CaptureInfo;
}
