/*
 * Holds an equipment detail panel's references: seven action triggers, an icon, name, property,
 * description, strengthen, gem, suit and bonus labels, a suit icon array, panel and button
 * transforms, and a sell price label.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_EquipInfoContainer : MonoBehaviour
{
    public MVCEventTrigger EquipInfoHideClickEvent;
    public MVCEventTrigger SellBtnClickEvent;
    public MVCEventTrigger ReplaceEquipClickEvent;
    public MVCEventTrigger DiamondClickEvent;
    public MVCEventTrigger ToUnloadClickEvent;
    public MVCEventTrigger CombineClickEvent;
    public MVCEventTrigger StrengthenClickEvent;

    public UISprite EquipIconMap;
    public UILabel EquipName;
    public UILabel EquipProperty;
    public UILabel EquipDescribe;
    public UILabel EquipStrengthenLevel;

    public UILabel GemProperty;
    public UILabel SuitName;
    public UILabel SuitDescribe;
    /// <summary>
    /// The length of this array is set in the Inspector.
    /// </summary>
    public UISprite[] SuitIconMapGroup;
    public UILabel EquipBonus;

    /// <summary>
    /// Sell, replace, unload, combine and strengthen each have a Btn object transform matching
    /// their trigger, while DiamondClickEvent and EquipInfoHideClickEvent have none.
    /// </summary>
    public Transform SuitPanelObj;
    public Transform EquipPropertyPanelDownObj;
    public Transform SellBtnObj;
    public Transform ReplaceEquipBtnObj;
    public Transform ToUnloadBtnObj;
    public Transform CombineBtnObj;
    public Transform StrengthenBtnObj;

    public UILabel SellPrice;

	public virtual void Main()
    {

	}
}
