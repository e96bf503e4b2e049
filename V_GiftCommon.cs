/*
 * A plain container for a button-trigger array and the labels and objects shown on a gift panel.
 * It declares no methods.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_GiftCommon : MonoBehaviour
{
	public MVCEventTrigger[] Btns;
	public UILabel Power;
	public UILabel Gold;
	public UILabel Copper;
	public Transform SelectEffect;
	public GameObject ChargeGift;
	public UILabel ChargeGiftNum; 
	public GameObject DoubleRecharge;
}
