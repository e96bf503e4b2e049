/*
 * One plunder entry: its plunder trigger, name, level, force and gift labels, and three sprites.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipPlunderItem : ViewBase
{
	public MVCEventTrigger PlunderBtn;
	public UILabel NameText;
	public UILabel LevelText;
	public UILabel ForceText;
	public UILabel GiftText;
	public UISprite IconPic;
	public UISprite IconBg;
	public UISprite ItemBg;
}
