/*
 * Stores the spin trigger, item text labels, reward tip widgets and effect objects for a turntable
 * view. It has no methods.
 */
using UnityEngine;

[System.Serializable]
public class V_LoginTurntable : MonoBehaviour
{
	public MVCEventTrigger TurnBtn;
	public UILabel Tips;
	public UILabel[] ItemsText;
	public GameObject RewardTips;
	public UILabel RewardTipsText;
	public MVCEventTrigger RewardTipsBg;
	public Transform SelectEffect;
	public GameObject TurnEffectClick;
}
