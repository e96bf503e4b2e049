/*
 * Exposes a click trigger, an activity item transform and the scroll view transform for limited
 * activities.
 */
using UnityEngine;
   

[System.Serializable]
public class V_LimitActivities : MonoBehaviour
{
	public MVCEventTrigger LimitClickEvent;
	public Transform LimitActivityItem;
	public Transform LimitActivityScrollView;
	
	public virtual void Main(){

	}
}
