/*
 * Holds an HP Animation and its text label.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FightDrop : ViewBase
{

	public Animation HpAnim;
	public UILabel HpText;

	public override void Awake()
	{
		base.Awake();
	}


}
