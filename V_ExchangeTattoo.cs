/*
 * Holds an exchange panel's icon, its point, name and amount labels, plus, reduce, max, close and
 * confirm triggers, and a state transform.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_ExchangeTattoo : MonoBehaviour
{
	public UISprite Icon;
	public UILabel Point;
	public UILabel Name;
	public UILabel Amount;
	public MVCEventTrigger Plus;
	public MVCEventTrigger Reduce;
	public MVCEventTrigger Max;
	public MVCEventTrigger Close;
	public MVCEventTrigger Confirm;

	public Transform tattooState;

	public virtual void Main()
    {

	}
}
