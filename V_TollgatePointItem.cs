/*
 * Declares a label, a sprite, two objects and a trigger, nothing more.
 */
using UnityEngine;

[System.Serializable]
public class V_TollgatePointItem : MonoBehaviour
{
	public UILabel EnemyName;
	public UISprite HeadIcon;
	public GameObject PassObj;
	public GameObject Newly;
	public MVCEventTrigger AttackBtn;
}
