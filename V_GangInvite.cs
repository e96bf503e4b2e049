/*
 * Holds confirm, cancel and hide triggers for an invite prompt.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangInvite : MonoBehaviour
{

	public MVCEventTrigger ConfirmClickEvent;
	public MVCEventTrigger CancelClickEvent;
	public MVCEventTrigger HideClickEvent;

	public virtual void Main()
    {

	}
}
