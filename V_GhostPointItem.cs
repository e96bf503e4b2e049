using UnityEngine;

[System.Serializable]
public class V_GhostPointItem : MonoBehaviour {

    /// <summary>
    /// 点的名字
    /// </summary>
    public UILabel PointName;

    /// <summary>
    /// 点亮的星星
    /// </summary>
    public UISprite[] Stars;

    /// <summary>
    /// 攻打按钮
    /// </summary>
    public MVCEventTrigger ComfirmBtn;

    /// <summary>
    /// 图片
    /// </summary>
    public UISprite Icon;

    /// <summary>
    /// 索引
    /// </summary>
    public UILabel PointIndex;

    /// <summary>
    /// 普通状态
    /// </summary>
    public GameObject NormalState;

    /// <summary>
    /// 已经打过状态
    /// </summary>
    public GameObject PassedState;

    /// <summary>
    /// NormalState and PassedState are the two looks of a point; the controller shows one of them.
    /// </summary>
    public virtual void Main() 
    {
    }
}
