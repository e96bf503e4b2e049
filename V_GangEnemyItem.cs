/*
 * Holds one enemy row's references: power and name labels, an attack trigger, and its sprite and
 * NGUI button.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangEnemyItem : MonoBehaviour
{

	public UILabel PlayerPower;
	public UILabel PlayerName;
	public MVCEventTrigger AttackPlayer;
	public UISprite BtnColorState;
	public UIButton BtnState;

	public virtual void Main()
    {

	}
}
