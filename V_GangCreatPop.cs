/*
 * Holds hide, copper-buy and gold-buy triggers, a name label and an NGUI input field for a popup.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangCreatPop : MonoBehaviour
{

	public MVCEventTrigger HideClickEvent;
	public MVCEventTrigger CopperBuyBtnClickEvent;
	public MVCEventTrigger GoldBuyBtnClickEvent;
	public UILabel GangNameLabel;
	public UIInput Input;

	public virtual void Main()
    {

	}
}
