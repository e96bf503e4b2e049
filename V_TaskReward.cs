/*
 * Exposes two labels, a sprite and a trigger, without behaviour.
 */
using UnityEngine;

[System.Serializable]
public class V_TaskReward : ViewBase
{
	public UILabel Title;
	public UILabel StrengthLevel;
	public UISprite Icon;
	public MVCEventTrigger Btn;
}
