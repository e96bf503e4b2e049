/*
 * Holds one activity entry's references: a join trigger, a background sprite, time, reward, status
 * and button labels, and a not-in-time label with its own object.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_DailyActivityItem : MonoBehaviour
{

	public MVCEventTrigger JoinClickEvent;
	public UISprite ItemBgIcon;
	public UILabel ActivityTimeDes;
	public UILabel RewardIntro;
	public UILabel NotInTime;
	public GameObject NotInTimeObj;

	public UILabel StatusDes;
	public UILabel BtnText;

	public virtual void Main()
    {

	}
}
