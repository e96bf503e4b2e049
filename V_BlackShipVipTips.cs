/*
 * Adds only a close trigger to what ViewBase supplies.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipVipTips : ViewBase
{
	public MVCEventTrigger CloseBtn;
}
