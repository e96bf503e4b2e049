/*
 * A ViewBase view that exposes one hero head's sprites, labels, star sprites and click trigger,
 * with no logic of its own.
 */
using UnityEngine;

[System.Serializable]
public class V_HeroHead : ViewBase {

    public UISprite HeadMap;
    public UIButton HeadButton;
    public UISprite MapBorder;
    public UISprite HeadBg;
    public UILabel Name;
    public UILabel Career;
    public UISprite CareerBg;
    public UISprite[] Stars;
    public MVCEventTrigger HeadMapBtn;

}
