/*
 * Holds an email detail panel's references: close, green and delete triggers, a content label, six
 * value labels, and a reward item transform with its list.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_EmailDetail : MonoBehaviour
{

	public MVCEventTrigger CloseBtn;
	public UILabel Content;
	public MVCEventTrigger GreenBtn;
	public UILabel GreenBtnLabel;
	public MVCEventTrigger DeleteBtn;
	public UILabel ManualText;
	public UILabel EnduranceText;
	public UILabel CopperText;
	public UILabel GoldText;
	public UILabel ExperienceText;
	public UILabel GesteText;
	public Transform RewardItem;
	public Transform RewardList;
}
