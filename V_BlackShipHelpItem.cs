/*
 * The name and level labels and the save trigger that M_BlackShipHelpItem uses.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipHelpItem : ViewBase
{
	public UILabel Name;
	public UILabel LevelNum;
	public MVCEventTrigger SaveBtn;
}
