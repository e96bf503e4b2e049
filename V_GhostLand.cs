using UnityEngine;
using System;

[System.Serializable]
public class V_GhostLand : MonoBehaviour {

    /// <summary>
    /// 玩家的属性
    /// </summary>
    public UILabel PlayerPower;
    /// <summary>
    /// PlayerCoins and PlayerGolds are shown beside PlayerPower on the top bar.
    /// </summary>
    public UILabel PlayerCoins;
    public UILabel PlayerGolds;

    /// <summary>
    /// 额外的固定奖励
    /// </summary>
    public MVCEventTrigger LayerReward;
    /// <summary>
    /// Text drawn for the extra fixed layer reward.
    /// </summary>
    public UILabel LayerRewardText;

    /// <summary>
    /// 玩家排名
    /// </summary>
    public MVCEventTrigger PlayerRank;

    /// <summary>
    /// 活动说明
    /// </summary>
    public MVCEventTrigger ActivityIntro;
    /// <summary>
    /// IntroColse closes IntroPanel opened by ActivityIntro.
    /// </summary>
    public MVCEventTrigger IntroColse;
    public Transform IntroPanel;

    /// <summary>
    /// 奖励排名
    /// </summary>
    public MVCEventTrigger RewardRank;

    /// <summary>
    /// 增购挑战次数
    /// </summary>
    public MVCEventTrigger AddCount;

    /// <summary>
    /// 三个层数按钮
    /// </summary>
    public MVCEventTrigger[] LayerBtns;  //亡灵面三个按钮
    /// <summary>
    /// Sprites of the three layer buttons, read by the same index as LayerBtns.
    /// </summary>
    public UISprite[] LayerBtnsSp;

    /// <summary>
    /// 章节背景
    /// </summary>
    public Transform GhostCheapter;

    /// <summary>
    /// 章节滚动条
    /// </summary>
    public Transform CheapterScroll;

    /// <summary>
    /// 下面一层文字
    /// </summary>
    public UILabel TotalStar;

    /// <summary>
    /// Challenge counts left today; AddCount buys more.
    /// </summary>
    public UILabel RemainTimes;

    public UILabel TotalRank;

    /// <summary>
    /// Shows how many extra challenges were bought today.
    /// </summary>
    public UILabel TodayBuyCount;

    /// <summary>
    /// 确认进入面板
    /// </summary>
    public Transform EnterPanel;
    /// <summary>
    /// Confirm and cancel of the enter panel.
    /// </summary>
    public MVCEventTrigger EnterComfirm;
    public MVCEventTrigger EnterCancle;



    /// <summary>
    /// 确认购买次数面板
    /// </summary>
    public Transform BuyCountPanel;
    /// <summary>
    /// Price shown before buying another challenge.
    /// </summary>
    public UILabel BuyCountCost;
    public MVCEventTrigger BuyCountComfirm;
    public MVCEventTrigger BuyCountCancle;

    /// <summary>
    /// 奖励排名面板
    /// </summary>
    public Transform RewardStarPanel;
    /// <summary>
    /// Template RewardStarItem is copied under RewardStarScroll once per star reward.
    /// </summary>
    public Transform RewardStarScroll;
    public Transform RewardStarItem;  
    public MVCEventTrigger RewardStarClose;
    
    /// <summary>
    /// 排名面板
    /// </summary>
    public Transform RankPanel;
    /// <summary>
    /// Template RankItem is copied under RankScroll once per ranked player.
    /// </summary>
    public Transform RankScroll;
    public Transform RankItem;
    public MVCEventTrigger RankClose;

    /// <summary>
    /// 奖励提示
    /// </summary>
    public GameObject RewardTips;
    /// <summary>
    /// Closes RewardTips; RewardContent holds the reward text.
    /// </summary>
    public MVCEventTrigger RewardTipsClose;
    public UILabel RewardContent;

    /// <summary>
    /// 奖励飞图片
    /// </summary>
    public GameObject RewardAni;

    public  virtual void Main(){
    }
}
