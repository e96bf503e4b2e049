/*
 * Holds upgrade, active and inherit triggers, now and next level labels, a condition label, the
 * selected fruit's icon and name, a fruit item and list transform, and Gold, Money and Power
 * labels. It also holds effect and button transforms and a tips transform with its open and close
 * triggers.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitSystem : MonoBehaviour
{

	public MVCEventTrigger UpgradeBtnClickEvent;
	public MVCEventTrigger ActiveBtnClickEvent;
	public MVCEventTrigger InheritBtnClickEvent;
	public UILabel NowLevelValue;
	public UILabel NextLevelValue;
	public UILabel GetCondition;
	public UISprite SelectedFruitIcon;
	public UILabel SelectedFruitName;
	public Transform FruitListItem;
	public Transform FruitList;
	public UILabel Gold;
	public UILabel Money;
	public UILabel Power;
	public Transform ActiveEffect;
	public Transform GrayBtn;
	public Transform Btn;
	public MVCEventTrigger TipsClickEvent;
	public MVCEventTrigger TipsCloseEvent;
	public Transform Tips;

	public virtual void Main()
    {

	}
}
