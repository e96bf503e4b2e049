/*
 * The training room's reap trigger, light and rest exp sprites, exp label, and lock, name, work
 * and full signs.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipTraining : ViewBase
{
	public MVCEventTrigger ReapBtn;
	public UISprite RoomLightOn;
	public GameObject WorkSign;
	public GameObject LockSign;
	public GameObject NormalName;
	public UILabel ExpLabel;
	public UISprite RestExp;
	public GameObject FullSign;
}
