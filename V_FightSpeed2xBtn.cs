/*
 * The speed label and the speed button's trigger, sprite and UIButton; Awake only runs the base
 * Awake.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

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
