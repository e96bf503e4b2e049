/*
 * Holds the guide transform, background trigger, tip transform and tip label.
 */
using UnityEngine;

[System.Serializable]
public class V_NewGuide : MonoBehaviour
{
	public Transform Guide;
	public MVCEventTrigger BgBtn;
	public Transform TipObj;
	public UILabel Tips;
}
