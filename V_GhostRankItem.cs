using UnityEngine;

[System.Serializable]
public class V_GhostRankItem : MonoBehaviour {

    /// <summary>
    /// 排名
    /// </summary>
    public UILabel RankNum;

    /// <summary>
    /// 姓名
    /// </summary>
    public UILabel Name;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel Level;

    /// <summary>
    /// 战力
    /// </summary>
    public UILabel Power;

    /// <summary>
    /// 星星数量
    /// </summary>
    public UILabel StarNum;

    public virtual void Main()
    {
    }
}
