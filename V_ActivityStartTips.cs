/*
 * The tips label and close button of the activity start window.
 */
using UnityEngine;

[System.Serializable]
public class V_ActivityStartTips : ViewBase
{
	public UILabel Tips;
	public MVCEventTrigger CloseBtn;
}
