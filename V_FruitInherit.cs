/*
 * Holds close and inherit triggers, and two matching blocks under Fruit and Inherit prefixes, each
 * with an icon, a name, two level labels and an attribute label. It also holds an item transform,
 * a gem-select trigger, an accept transform, and NoneFruit and GoldNum labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitInherit : MonoBehaviour
{
    public MVCEventTrigger CloseBtnClickEvent;
    public MVCEventTrigger InheritBtnClickEvent;

    public UISprite FruitIcon;
    public UILabel Fruitname;
    public UILabel FruitLevel1;
    public UILabel FruitLevel2;
    public UILabel FruitAtrr;

    public UISprite InheritIcon;
    public UILabel InheritName;
    public UILabel InheritLevel1;
    public UILabel InheritLevel2;
    public UILabel InheritAttr;

    public Transform InheritFruitItem;
    public MVCEventTrigger UseGemSelectEvent;
    public Transform ShowAcceptInheritFruit;
    public UILabel NoneFruit;

	public UILabel GoldNum;

	public virtual void Main()
    {

	}
}
