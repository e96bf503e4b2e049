/*
 * Declares, without any methods, the widget references of one screen for other code to drive.
 * These are labels, sprites, buttons and event triggers grouped per difficulty and per reward
 * kind, plus arrays of objects and sprites whose lengths are whatever is assigned to them, and a
 * transform and a GameObject.
 */
using UnityEngine;

[System.Serializable]
public class V_TollgatePoint : MonoBehaviour
{
	public UILabel StageName;
	public MVCEventTrigger CloseBtn;
	public MVCEventTrigger NextBtn;
	public GameObject NextPanel;
	public MVCEventTrigger EsayBtn;
	public MVCEventTrigger NormalBtn;
	public MVCEventTrigger HardBtn;
	public UILabel NormalText;
	public UILabel HardText;
	public UISprite NormalSprite;
	public UISprite HardSprite;
	public UIButton NormalButton;
	public UIButton HardButton;
	public GameObject[] LevelObj;
	public Transform SelectEffect;
	public GameObject[] PassState;
	public UISprite[] StarState;
	public GameObject HeroRewardObj;
	public UISprite HeroRewardSprite;
	public UILabel HeroRewardText;
	public UISprite HeroRewardBroder;
	public UISprite HeroRewardCareer;
	public UISprite HeroRewardBg;
	public GameObject ItemRewardObj;
	public UISprite ItemRewardSprite;
	public UISprite ItemRewardBroder;
	public UISprite ItemRewardBg;
	public UIWidget PointBg;
	public Transform PointList;
	public GameObject PointItem;
}
