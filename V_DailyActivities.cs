/*
 * Holds a challenge trigger, an activity item transform and a scroll view transform, all set in
 * the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_DailyActivities : MonoBehaviour
{

	public MVCEventTrigger TiaoZhanClickEvent;
	public Transform DaliyActivityItem;
	public Transform ActivityScrollView;

	public virtual void Main()
    {

	}
}
