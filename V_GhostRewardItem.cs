using UnityEngine;
 
[System.Serializable]
public class V_GhostRewardItem : MonoBehaviour {

    /// <summary>
    /// 图片
    /// </summary>
    public UISprite Icon;
    
    /// <summary>
    /// 奖励名称
    /// </summary>
    public UILabel RewardName;
    
    /// <summary>
    /// 花费明确
    /// </summary>
    public UILabel RewardNeed;
    
    /// <summary>
    /// 标记
    /// </summary>
    public UILabel RewardThing;
    
    /// <summary>
    /// 领取按钮
    /// </summary>
    public MVCEventTrigger GetRewardBtn;
    
    /// <summary>
    /// 按钮上的字
    /// </summary>
    public UILabel BtnTest;

    public virtual void Main()
    {
    }
}
