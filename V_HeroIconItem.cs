/*
 * Stores the references for one hero icon entry: its star sprites, labels, a button menu and
 * several state GameObjects. It contains no logic.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_HeroIconItem : MonoBehaviour
{
    public MVCEventTrigger IconClickEvent;
    public MVCEventTrigger ReplaceClickEvent;
    public UILabel ReplaceBtnLabel;
    public MVCEventTrigger InfoClickEvent;
    public UISprite BgSprite;
    public UISprite HeroHeadBmpSprite;
    public UISprite HeadBorderSprite;
    public UILabel HeroSkillsLabel;
    public UIButton HeadBtn;
    /// <summary>
    /// HeroStarSprite is sized in the Inspector, so code that lights stars by index must stay below
    /// that length.
    /// </summary>
    public UISprite[] HeroStarSprite;
    public UILabel IsEquipLabel;
    public UILabel HeroName;
    public UILabel StrengthenLv;
    public GameObject BtnMenu; 
    public GameObject IsGatherObj;
    public GameObject CanBuyObj;
    public GameObject LockObj;
	public SetGrey SetGrey;
	
	public virtual void Main ()
	{
	}
}
