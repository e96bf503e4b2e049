/*
 * Holds Inspector-assigned NGUI widget references for one player role shown against one enemy,
 * with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class V_GatherHeroAnimItem {

    public GameObject[] MyRoleStar;
    public UILabel MyRoleName;
    public UILabel MyRoleFightValue;
    public UISprite MyRoleQualityPic;
    public UISprite MyRoleIcon;
    public UILabel MyProfession;
    public UILabel EnemyName;
    public UILabel EnemyFightValue;
    public UISprite EnemyIcon;
    public UISprite EnemyQualityPic;
}
