/*
 * Holds close and upgrade triggers, two selected fruit icon, name and level sets, level value and
 * exp labels, plus and reduce triggers, and an exp slider.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitUpgrade : MonoBehaviour
{

	public MVCEventTrigger CloseBtnClickEvent;
	public MVCEventTrigger UpgradeBtnClickEvent;

	public UISprite SelectedFruitIcon1;
	public UISprite SelectedFruitIcon2;
	public UILabel SelectedFruitName1;
	public UILabel SelectedFruitName2;
	public UILabel SelectedFruitLevel1;
	public UILabel SelectedFruitLevel2;
	public UILabel CurrentLevelValue;
	public UILabel NextLevelValue;
	public UILabel ThisLevelGottenExp;
	public UILabel ThisLevelNeededExp;
	public UILabel UsedExpSend;
	public UILabel AvaliableExp;

	public MVCEventTrigger PlusButtonClickEvent;
	public MVCEventTrigger ReduceButtonClickEvent;

	/// <summary>
	/// NGUI slider values run from 0 to 1, so showing 30 of 120 exp means setting the slider value
	/// to 0.25.
	/// </summary>
	public UISlider SliderExp;

	public virtual void Main()
    {

	}
}
