/*
 * Holds one gift row: an icon, title and description labels, a receive trigger and an
 * unfinished-state object.
 */
using UnityEngine;

[System.Serializable]
public class V_OnlineRewardItem : ViewBase
{
    public UISprite GiftIcon;
    public UILabel GiftTitle;
    public UILabel GiftDes;
    public MVCEventTrigger RecieveBtn;
    public GameObject UnfinishObj;

    public override void Awake()
    {
        base.Awake();
    }
}
