/*
 * Holds Inspector-set references for a combine panel: five click triggers, plus icons, type, name
 * and description labels for an item before and after, and an IsSp and a use-count label.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_CombineBagGoods : MonoBehaviour
{

	public MVCEventTrigger HideClickEvent;
	public MVCEventTrigger CombineBtnClickEvent;
	public MVCEventTrigger AddBtnClickEvent;
	public MVCEventTrigger ReduseBtnClickEvent;
	public MVCEventTrigger ToUpBtnClickEvent;
	public UISprite ItemIcon;
	public UISprite ItemAfterIcon;
	public UILabel ItemType;
	public UILabel ItemAfterType;
	public UILabel IsSp;
	public UILabel ItemDes;
	public UILabel ItemAfterDes;
	public UILabel UseNum;
	public UILabel ItemAfterName;

	public virtual void Main()
    {

	}
}
