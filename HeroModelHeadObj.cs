using UnityEngine;

/// <summary>
/// One hero head tile of the main scene's team row: the hero's head, frame, card, career, stars
/// and strengthen level, or the empty slot with its add buttons.
/// </summary>
[System.Serializable]
public class HeroModelHeadObj : MonoBehaviour
{
	public MVCEventTrigger ClickEvent;
	public MVCEventTrigger AddHeroClickEvent;
	public MVCEventTrigger AddHeroClickEvent2;
	public GameObject HeroHeadBmpObj;
	public GameObject EmptyObj;
	public UISprite BgSprite;
	public UISprite HeroHeadBmpSprite;
	public UISprite HeadBorderSprite;
	public UISprite[] HeroStarSprite;
	public UIButton HeadBtn;
	public UILabel HeroSkillsLabel;
	public UILabel StrengthenLevel;
}
