/*
 * Holds hide and create triggers, a gang item transform and a scroll view transform.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangCreate : MonoBehaviour
{

	public MVCEventTrigger HideClickEvent;
	public MVCEventTrigger CreateGangBtnClickEvent;
	public Transform GangItem;
	public Transform ScrollView;

	public virtual void Main()
    {

	}
}
