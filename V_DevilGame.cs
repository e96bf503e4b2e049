using System;
using UnityEngine;
using UnityEngine.Profiling;

/// <summary>
/// Widget holder for the card guessing minigame; holds no logic.
/// </summary>
[Serializable]
public class V_DevilGame : MonoBehaviour
{
    /// <summary>
    /// 大于3点按钮
    /// </summary>

    public MVCEventTrigger BigBtn;
    /// <summary>
    /// 小于3点按钮
    /// </summary>

    public MVCEventTrigger SmallBtn;
    /// <summary>
    /// 黑屏抢钱按钮
    /// </summary>

    public MVCEventTrigger DimWinBtn;
    /// <summary>
    /// 描述按钮按钮
    /// </summary>

    public MVCEventTrigger InstructionBtn;
    /// <summary>
    /// 描述隐藏按钮
    /// </summary>

    public MVCEventTrigger InstructionHideBtn;
    /// <summary>
    /// 开五张按钮
    /// </summary>

    public MVCEventTrigger OpenFiveBtn;
    /// <summary>
    /// 卡片数组
    /// </summary>
    public UISprite[] cards;
    /// <summary>
    /// 胜利次数
    /// </summary>
    public UILabel winNum;
    /// <summary>
    /// 活动描述
    /// </summary>
    public GameObject instructionPanel;
    /// <summary>
    /// No summary exists for these two labels; the code shows only that they sit on the left and
    /// right.
    /// </summary>
    public UILabel LeftLabel;
    public UILabel RightLabel;
    /// <summary>
    /// 滚动条
    /// </summary>
    public UIScrollView scrollView;
    /// <summary>
    /// 翻牌动画1
    /// </summary>
    public TweenRotation openCardAnimation1;
    /// <summary>
    /// 翻牌动画2
    /// </summary>
    public TweenScale openCardAnimation2;
    /// <summary>
    /// Card and list templates, and the effects for right and wrong guesses.
    /// </summary>
    public Transform emcard;
	public Transform list;
	public Transform listScrollView;
	public Transform guessRightEffect;
	public Transform guessWrongEffect;
	public DevilGameRewardItem rewardItem;
}
