/*
 * Holds Inspector-set references for a tab bar: a close trigger, two buttons that each have a
 * trigger, a sprite and a text label, and three value labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_CheatsTabs : ViewBase
{

	public MVCEventTrigger CloseBtn;
	public MVCEventTrigger UpgradePowerBtn;
	public UISprite UpgradePowerBtnSprite;
	public UILabel UpgradePowerBtnText;

	public MVCEventTrigger NewFeaturesBtn;
	public UISprite NewFeaturesBtnSprite;
	public UILabel NewFeaturesBtnText;
    public UILabel Reputation;
    public UILabel Diamond;
    public UILabel Money;

	public override void Awake()
    {
        base.Awake();
    }
}
