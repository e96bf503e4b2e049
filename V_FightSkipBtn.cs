/*
 * Holds a single skip trigger, set in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FightSkipBtn : ViewBase
{
    public MVCEventTrigger SkipBtn;

	public override void Awake()
    {
        base.Awake();
    }
}
