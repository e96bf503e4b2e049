using UnityEngine;
using System;
   
   
    [System.Serializable]
    public class V_GhostLandPoint : MonoBehaviour{
        
     /// <summary>
     /// 玩家属性
     /// </summary>
     public UILabel PlayerPower;
     /// <summary>
     /// Gold and coin labels on the top bar, next to power.
     /// </summary>
     public UILabel PlayerGolds;
     public UILabel PlayerCoins;
		
     /// <summary>
     /// 返回按钮
     /// </summary>
     public MVCEventTrigger ReturnBtn;
		
     /// <summary>
     /// 星球星星
     /// </summary>
     public UISprite[] Stars;
		
     /// <summary>
     /// 关卡自己的活动名字
     /// </summary>
     public UILabel CheapterName;
     
     /// <summary>
     /// 每日免费刷新次数
     /// </summary>
     public UILabel FreeRefresh;
		
     /// <summary>
     /// 五星助战按钮
     /// </summary>
     public MVCEventTrigger FiveStar;
     /// <summary>
     /// Panel asking to confirm the five-star helper; FiveStarText holds its prompt.
     /// </summary>
     public Transform FiveStarPanel;
     public UILabel FiveStarText;
     public MVCEventTrigger FiveStarComfirm;
     public MVCEventTrigger FiveStarCancle;
     
     /// <summary>
     /// 刷新五星助战 
     /// </summary>
     public MVCEventTrigger RefreshStar;
     /// <summary>
     /// Panel asking to confirm a refresh of the five-star helper.
     /// </summary>
     public Transform RefreshPanel;
     public UILabel RefreshText;
     public MVCEventTrigger RefreshComfirm;
     public MVCEventTrigger RefreshCancle;
     
     /// <summary>
     /// 奖励的角色
     /// </summary>
     public UISprite RewardRole;
     
     /// <summary>
     /// 奖励的物品
     /// </summary>
     public UISprite RewardItem;
     
     /// <summary>
     /// 普通战斗管理
     /// </summary>
     public UILabel NormalKill;
     /// <summary>
     /// Kill rate and date of a normal fight.
     /// </summary>
     public UILabel NormalDate;
     
     /// <summary>
     /// 五星助战击杀率和日期
     /// </summary>
     public UILabel FiveStarKill;
     /// <summary>
     /// Kill rate and date of a five-star helper fight.
     /// </summary>
     public UILabel FiveStarDate;
     
     /// <summary>
     /// 点的滚动条
     /// </summary>
     public Transform PointScroll;
     /// <summary>
     /// Template PointItem is copied under PointScroll for each point; PointShine marks the current
     /// one.
     /// </summary>
     public Transform PointItem;
     public Transform PointShine;
     /// <summary>
     /// AnchorObject gives a position to align against; ItemAmount shows an item count.
     /// </summary>
     public Transform AnchorObject;
     public UILabel ItemAmount;
     
     
        public virtual void Main(){

        }
    }
