/*
 * Holds one list row's widgets: an icon, four text labels, a trigger with its sprite, label and
 * button, and an extra object.
 */
using UnityEngine;

[System.Serializable]
public class V_Mission_Item : ViewBase
{
    public UISprite Icon;
    
    public UILabel TypeText;
    public UILabel NameText;
    public UILabel ContentText;
    public UILabel StateText;
    public MVCEventTrigger Button;
    public UISprite ButtonSprite;
    public UILabel ButtonLabel;
    public UIButton ButtonBtn;
    public GameObject DailyUpBtn;
}
