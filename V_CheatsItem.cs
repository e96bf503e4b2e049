/*
 * Holds the references for one list entry: a name label, a background trigger and a content node,
 * all set in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_CheatsItem : ViewBase
{

	public UILabel Name;
	public MVCEventTrigger BgBtn;
	public Transform ContentNode;

	public override void Awake()
    {
        base.Awake();
    }
}
