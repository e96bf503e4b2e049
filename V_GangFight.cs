/*
 * Holds the references for a gang battle screen: header labels, health and strength bars, map
 * objects, ranking list triggers and a scroll view. It also holds separate ready, reward, result,
 * relive, intro, exit-confirm, enemy list and battle info groups. All of these are public fields
 * set in the Inspector, and the class runs no logic of its own.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangFight : MonoBehaviour
{
	public UILabel CombatValue;
	public UILabel DiamonNum;
	public UILabel MoneyNum;
	public UILabel GangName;
	public UILabel StateLabel;
	public UILabel BoforFightTime;
	public UILabel BattlefieldName;
	public UILabel MyFraction;
	public UILabel BossHealth;
	public UILabel MyHealth;
	public UILabel MyStrength;

	/// <summary>
	/// These three progress sprites match the MyHealth, MyStrength and BossHealth labels above by
	/// name.
	/// </summary>
	public UISprite MyHealthProgress;
	public UISprite MyStrengthProgress;
	public UISprite BossHealthProgress;

	public GameObject Island;
	public GameObject Ship;
	public GameObject DefenderIcon;
	public GameObject AttackIcon;

	public MVCEventTrigger IntroBtn;
	public MVCEventTrigger ChatBtn;
	public GameObject ChatEffect;
	public MVCEventTrigger BattleInfoBtn;
	/// <summary>
	/// The MyGangList, PlayerList and GangRangList triggers match MyGangBtnSprite, PlayerBtnSprite
	/// and GangBtnSprite by name; those sprites are declared further down.
	/// </summary>
	public MVCEventTrigger MyGangList;
	public MVCEventTrigger PlayerList;
	public MVCEventTrigger GangRangList;
	public UILabel PlayerOrGang;
	public MVCEventTrigger ReturnGang;
	public Transform FightRangItem;
	public Transform ScrollView;

	/// <summary>
	/// The ready group has its panel and defender name here, while ReadyTime and the join and exit
	/// triggers are declared after the result group.
	/// </summary>
	public GameObject ReadyPanel;
	public UILabel DefenderName;

	public GameObject RewardPanel;
	public Transform RewardItem;
	public Transform RewardScroll;
	public UILabel OutGiveTime;
	public UILabel BoxRemainNum;
	public MVCEventTrigger RewardHideBtn;

	public GameObject OverPanel;
	public UILabel OverWinner;
	public UILabel OverPlayerIntegral;
	public UILabel OverPlayerReward;
	public UILabel OverResult;
	public Transform OverRankItem;
	public MVCEventTrigger OverComfirm;
	public MVCEventTrigger OverHideBtn;
	public Transform OverAtScroll;
	public Transform OverDeScroll;

	public UILabel ReadyTime;
	public MVCEventTrigger ReadyJoinBtn;
	public MVCEventTrigger ReadyExitBtn;

	public GameObject RelivePanel;
	public MVCEventTrigger ReliveBtn;
	public UILabel ReliveCooling;
	public UILabel RelivePay;

	public GameObject IntroPanel;
	public MVCEventTrigger IntroHideBtn;
	public UISprite MyGangBtnSprite;
	public UISprite PlayerBtnSprite;
	public UISprite GangBtnSprite;

	public GameObject ComfirmExitPanel;
	public MVCEventTrigger ComfirmExitBtn;
	public MVCEventTrigger ComfirmCancleBtn;

    /// <summary>
    /// This begins the enemy list and battle info groups; InfoSelfSprite and InfoAllSprite match
    /// the BattleInfoSelf and BattleInfoAll triggers by name.
    /// </summary>
    public MVCEventTrigger FightListBtn;
    public GameObject FightListIcon;
    public UILabel FightListText;
    public GameObject EnemyListPanel;
    public Transform EnemyListItem;
    public UILabel EnemyCampState;
    public Transform EnemyScrollView;
    public MVCEventTrigger EnemyPanelHide;
    public GameObject BattleInfoPanel;
    public MVCEventTrigger BattleInfoHide;
    public MVCEventTrigger BattleInfoSelf;
    public MVCEventTrigger BattleInfoAll;
    public UISprite InfoSelfSprite;
    public UISprite InfoAllSprite;
    public Transform BattleInfoScroll;
    public UILabel BattleInfo;


	/// <summary>
	/// Three notice labels, kept as separate fields and not as an array.
	/// </summary>
	public UILabel FlyNoticeTextOne;
	public UILabel FlyNoticeTextTwo;
	public UILabel FlyNoticeTextThree;

	public virtual void Main()
    {

	}
}
