/*
 * Holds the turntable view's data: icon arrays, start and reward triggers, single and multiple
 * reward displays, and number buttons with their texts. It contains no logic.
 */
using UnityEngine;

[System.Serializable]
public class V_LuckyTurnTable : MonoBehaviour
{
	
	public UILabel Infor;
	
		/// <summary>
		/// IconsSprite, IconsLabel and IconsBtn get independent lengths in the Inspector. Indexing
		/// them together assumes they are equal in size.
		/// </summary>
		public UISprite[] IconsSprite;
		
		public UILabel[] IconsLabel;
		
		public MVCEventTrigger[] IconsBtn;
		
	public MVCEventTrigger StartBtn;
	public MVCEventTrigger RewardHideBtn;
	public GameObject RewardList;
	
	public GameObject OneReward;
	public GameObject ManyReward;
	public UILabel ManyRewardLabel;
	public MVCEventTrigger ManyRewardBtn;
	public UISprite OneRewardIcon;
	public UILabel OneRewardName;
	
	public MVCEventTrigger[] NumBtn;
	public UILabel[] NumText;
	
    public Transform SelectEffect;
    public UILabel Time;

    public GameObject DangBan;
}
