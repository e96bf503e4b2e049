/*
 * A tips label with confirm and cancel triggers for the buy HP window.
 */
using UnityEngine;

[System.Serializable]
public class V_BuyHP : ViewBase
{
	public UILabel Tips;
	public MVCEventTrigger ConfirmBtn;
	public MVCEventTrigger CancelBtn;
}
