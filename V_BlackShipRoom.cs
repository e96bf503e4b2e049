/*
 * A room's five triggers, its name, gift and rest time labels, a light sprite, and lock, name,
 * work and rob sign objects.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipRoom : ViewBase
{
	public MVCEventTrigger OperationBtn;
	public MVCEventTrigger AccuOperationBtn;
	public MVCEventTrigger ReapBtn;
	public MVCEventTrigger OpenBtn;
	public MVCEventTrigger IconBtn;
	public UILabel RoomName;
	public UISprite RoomLightOn;
	public GameObject LockSign;
	public GameObject NormalName;
	public GameObject WorkSign;
	public GameObject RobSign;
	public UILabel GiftName;
	public UILabel RestTime;
}
