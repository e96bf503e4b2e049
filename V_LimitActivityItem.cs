/*
 * Exposes one activity's title, progress, reward and time labels, its icon, an uncompleted marker
 * and a reward trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_LimitActivityItem : MonoBehaviour {

	public MVCEventTrigger GetRewardEvent;
	public UILabel ActivityTitle;
    public UILabel ActivityProgress;
    public UILabel ActivityReward;
    public UILabel ActivityTime;
	public UISprite ActivityIcon;
	public Transform ActivityUncom;

	public virtual void Main ()
	{

	}
}
