using System;
using UnityEngine;

/// <summary>
/// Widget holder for the tattoo box: the box and its tier buttons, the batch sizes, the tattoo list
/// and the reward panels.
/// </summary>
[Serializable]
public class V_TattooBox : MonoBehaviour
{
	public MVCEventTrigger TurnTattoo;
	public MVCEventTrigger TurnTattoo2;
	public MVCEventTrigger LeftBtn;
	public MVCEventTrigger RightBtn;
	public MVCEventTrigger TattooBagBtn;
	public MVCEventTrigger ExchangeBtn;
	public MVCEventTrigger BgBtn;
	public MVCEventTrigger MangRewardBtn;
	public MVCEventTrigger[] NumBtn;
	public UILabel[] NumText;

	public UISprite BoxName;
	public UISprite BoxIcon;
	public UISprite BoxIcon2;
	public UIButton BoxIconButton;
	public UIButton BoxIcon2Button;
	public UISprite ShineSprite;
	public GameObject BallAni;
	public Transform TattooBoxEffect;
	public UILabel TattooTips;
	public UILabel CostText;
	public UILabel IntegralText;

	public Transform TattooList;
	public Transform TattooItem;

	public GameObject RewardResult;
	public GameObject OneReward;
	public GameObject DoubleReward;
	public GameObject ManyReward;
	public UISprite RewardIcon;
	public UILabel RewardName;
	public UILabel ManyRewardTitle;
	public UILabel ManyRewardContent;
}
