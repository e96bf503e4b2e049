/*
 * Holds OK and cancel triggers, plus percent and exp labels, for a confirm prompt.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitInheritConfirmTips : MonoBehaviour
{
	public MVCEventTrigger OkBtnClickEvent;
	public MVCEventTrigger CancelBtnClickEvent;
	public UILabel Percent;
	public UILabel Exp;

	public virtual void Main()
    {

	}
}
