/*
 * Holds a divine screen's value labels and reward transforms, a main trigger with its sprite and
 * text, intro, picture and reward triggers, and effect transforms.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_Divine : MonoBehaviour
{

    public UILabel UserPower;
    public UILabel UserGold;
    public UILabel UserCoin;
    public UILabel RewardType;
    public UILabel RewardCoin;
    public UILabel RewardSoul;
    public Transform[] RewardItem;

    public Transform DivineAperture;
    public MVCEventTrigger DivineBtn;
    public UISprite DivineBtnSprite;
    public UILabel DivineBtnText;

    public MVCEventTrigger DivineIntro;
    public Transform DivineIntroPanel;
    public MVCEventTrigger DivineIntroClose;

    /// <summary>
    /// DivinePic and DivinePicSprite are separate arrays sized in the Inspector, so any code that
    /// reads both with one index needs them to be the same length.
    /// </summary>
    public MVCEventTrigger[] DivinePic;
    public UISprite[] DivinePicSprite;

    public MVCEventTrigger DivineReward;
    public UISprite DivineRewardSprite;

    public UILabel TodayRemain;

    public UILabel DivineCost;
    public Transform DivineEffect;
    public Transform DivineEffectPanel;
    public UILabel[] RewardTypeLabel;
}
