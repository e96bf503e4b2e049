/*
 * Stores Inspector-assigned widget references for showing a single hero's result, and its virtual
 * Main method does nothing.
 */
using UnityEngine;

[System.Serializable]
public class V_GatherHeroSuccess : MonoBehaviour
{
    public MVCEventTrigger HideClickEvent;
    public UISprite HeroHeadIcon;
    public UISprite HeroHeadBorder;
    public UISprite HeroHeadBg;
    public UILabel HeroNickName;
    public UILabel GatherBouns;
    public UILabel HeroCareer;
    public Transform RoleParent;

    public virtual void Main()
    {

    }
}
