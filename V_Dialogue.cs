/*
 * Holds left and right dialogue slots, each with a transform, a texture and a label, plus a skip
 * trigger.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_Dialogue : ViewBase
{

	public Transform LeftObj;
	public Transform RightObj;
	public UITexture LeftPic;
	public UITexture RightPic;
	public UILabel LeftText;
	public UILabel RightText;
	public MVCEventTrigger SkipBtn;

	public override void Awake()
    {
        base.Awake();
    }
}
