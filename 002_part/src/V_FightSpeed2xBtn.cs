using System;
using UnityEngine;
using UnityEngine.Profiling;

/// <summary>
/// The class name differs from its file name.
/// </summary>
[Serializable]
public class V_FightSpeed2xBtn : ViewBase
{

	public UILabel SpeedText;
	public MVCEventTrigger SpeedBtn;
	public UISprite SpeedBtnSprite;
	public UIButton SpeedBtnUIButton;

	public override void Awake()
    {
        base.Awake();
    }
}
