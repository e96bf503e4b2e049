/*
 * Exposes one label and one object reference, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class V_SystemNotice : ViewBase
{
	public UILabel FlyNoticeText;
	public GameObject OtherNotice;
}
