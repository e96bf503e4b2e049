/*
 * Confirm and cancel triggers and the cost label of the confirm tips.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipConfirmTips : ViewBase
{
	public MVCEventTrigger ConfirmBtn;
	public MVCEventTrigger CancelBtn;
	public UILabel CostNum;
}
