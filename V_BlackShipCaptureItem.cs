/*
 * One capture entry's capture trigger, icon, and name, level, identity and count labels.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipCaptureItem : ViewBase
{
	public MVCEventTrigger CaptureBtn;
	public UILabel Name;
	public UILabel LevelNum;
	public UILabel CurIdentity;
	public UILabel CaptureNum;
	public UISprite Icon;
}
