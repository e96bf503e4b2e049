/*
 * Holds an equipment strengthen screen's references: hide, one-time, ten-times, speed-up,
 * instruction and money-help triggers, item info labels, current and next level property labels,
 * cost, rate, power and cooling labels, and instruction and cooldown objects.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_EquipStrengthen : MonoBehaviour
{
    public MVCEventTrigger HideClickEvent;
    public MVCEventTrigger TenTimesClickEvent;
    public MVCEventTrigger OneTimesClickEvent;
    public MVCEventTrigger SpeedUpClickEvent;
    public MVCEventTrigger InstrctionsClickEvent;
    public MVCEventTrigger InstrctionsHideClickEvent;
    public MVCEventTrigger HowToGetMoneyClickEvent;

    public UISprite EquipIcon;
    public UILabel EquipName;
    public UILabel EquipType;
    public UILabel Level;
    public UILabel Quality;
    public UILabel EquipDes;

    public UILabel StrengthenLevel;
    public UILabel StrengthenLevel2;
    public UILabel StrengthenLevelDes;

    public UILabel CurrentLevelProperty;
    public UILabel NextLevelProperty;

    public UILabel DeifyLevel;
    public UILabel StrnengthenCost;
    public UILabel SuccessRate;
    public UILabel Power;
    public UILabel UseGoldDes;
    public UILabel CoolingTime;

    /// <summary>
    /// Renaming any public field here drops the reference saved for it in scenes and prefabs,
    /// because Unity stores serialized values by field name.
    /// </summary>
    public UILabel InstrctionsTitle;
    public UILabel InstrctionsContent;
    public UILabel TenTimesBtnLabel;
    public UILabel OneTimesBtnLabel;
    public GameObject InstrctionsPanelObj;
    public GameObject CoolTimeObj;
    /// <summary>
    /// ActiveSetFalse and SetGrey are component types, and the SetGrey field has the same name as
    /// its type.
    /// </summary>
    public ActiveSetFalse EffectScript;
    public Transform StrengthenBounsObj;
    public UIToggle UseGoldToggle;
    public SetGrey SetGrey;

    public virtual void Main()
    {

    }
}
