/*
 * Fills the task reward view from a dynamic info object. A button click then posts
 * DestroyTaskReward through Msger.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class M_TaskReward : MonoBehaviour
{
    public V_TaskReward Viewer;

    public NotificationCenter Msger;

    public virtual void SetInfo(DynamicObject _info)
    {
        Viewer.Title.text = (string)Reflect.field(_info, "Title");
        Viewer.StrengthLevel.text = Reflect.field(_info, "StrengthLevel").ToString();
        Viewer.Icon.spriteName = (string)Reflect.field(_info, "Map");
        Viewer.Btn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "click")));
    }

    private void on_click(MVCPassObject e)
    {
        Msger.PostNotification(this, "DestroyTaskReward");
    }
}
