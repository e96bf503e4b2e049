/*
 * Groups the maze screen's references into regions: map sprites, logos, a boss confirm panel, a
 * fight confirm, a ranking list, reward progress, operating buttons, a dice panel and
 * timer-clearing widgets. The class has only an empty Main. The regions serve only for grouping
 * and have no effect on compiled code.
 */
using UnityEngine;

[System.Serializable]
public class V_Maze : MonoBehaviour
{
	public MVCEventTrigger ExplainBtn;
	
	public GameObject Explain;
	
		public MVCEventTrigger ExplainHideBtn;
		
	public MVCEventTrigger ReturnBtn;
	
	#region Map
	/// <summary>
	/// Map0 to Map4 are five separate arrays rather than one nested array. Code that selects a map
	/// row by number has to map that number to one of these fields, and each row's length is set on
	/// its own in the Inspector.
	/// </summary>
	public UISprite[] Map0;
	
	public UISprite[] Map1;
	
	public UISprite[] Map2;
	
	public UISprite[] Map3;
	
	public UISprite[] Map4;
		
	public Transform[] MapType;
	public UILabel CoolTime;
	#endregion
	
	
	#region Logo	
	public Transform[] Logos;
	
	public Transform[] PlayerLogo;
	#endregion
	
	#region HitBossConfirm
	
	/// <summary>
	/// Typed as UIPanel, so callers reach the NGUI panel component directly, whereas Fighting and
	/// Ranking are plain GameObjects.
	/// </summary>
	public UIPanel HitBoss;
	
		public UILabel BossHP;
	
		public Transform BossHPBar;//480 BOSS 百分比
	public UILabel BossCoolTime;
	
		public MVCEventTrigger ClearBossCoolTimeBtn;
	
	public GameObject ClearBossCD; 
	
		public MVCEventTrigger HitBossConfirmBtn;
	
		public MVCEventTrigger HitBossCancelBtn;
	
	#endregion
	
	#region FightingConfirm
	
	public GameObject Fighting;
	
		public MVCEventTrigger FightingConfirmBtn;
	
		public MVCEventTrigger FightingCancelBtn;
	#endregion
	
	#region RankingList
	public UIToggle isUseKey;
	
	public GameObject Ranking;
	
	public GameObject[] RankingItem;
	
	public MVCEventTrigger RankingDismissBtn;
	
	#endregion
	
	#region GetReward
	
	public Transform Star_mc;
	
	public Transform[] Box;
	
	public MVCEventTrigger BoxBtn;
	
	public UISprite GetRewardProgress;
	
	public Transform ScrollView;
	#endregion
	
	#region OperatingArea
	
	public MVCEventTrigger StartBtn;
	
	public MVCEventTrigger OneKeyClearanceBtn; 
	
	public MVCEventTrigger BuyActionNumBtn;
	
	public MVCEventTrigger BuyKeyNumBtn;
	
	public MVCEventTrigger CleanCoolTime;
	
	public MVCEventTrigger ReceiveRewardBtn;
	
	public MVCEventTrigger RankingBtn;
	
	public UILabel ActionNum;
	
	public UILabel KeyNum;
	
	#endregion
	
	#region DicePanel
	public GameObject DicePanel;
	
		public MVCEventTrigger DicePanelDismissBtn;
	
		/// <summary>
		/// DiceBtn and DiceAnimation have independent lengths. Code that indexes both with one dice
		/// index depends on their sizes being equal in the Inspector.
		/// </summary>
		public MVCEventTrigger[] DiceBtn;
	
		public GameObject[] DiceAnimation;
	
		public Transform SelectDiceEffect;
	
	public MVCEventTrigger DiceConfirmBtn;
	
	public UILabel CurrentLevel;
	
		public MVCEventTrigger OpenDicePanelBtn;
	#endregion

	/// <summary>
	/// The fields label, StartEffect and boxBtn sit outside any region. boxBtn differs from BoxBtn
	/// only by case, so the two are distinct fields.
	/// </summary>
	public UILabel[] label;

	public GameObject[] StartEffect;

	public MVCEventTrigger[] boxBtn;

	public UIPanel InstructionPanel;
	public MVCEventTrigger InstructionHidebtn;
	public MVCEventTrigger RewardBtn;
	public MVCEventTrigger boss_hidebtn;

	public MVCEventTrigger ClearTimebtn;
	public UIPanel ClearTimePanel;
	public MVCEventTrigger ClearTimeCertain;
	public MVCEventTrigger ClaerTimeCancel;
	public MVCEventTrigger ClearTimeHide;

    public UILabel ClearTimelabel;
	
	public virtual void Main ()
	{
	}
}
