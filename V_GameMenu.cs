/*
 * Holds six menu triggers, an experience progress sprite and label, and four effect objects.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GameMenu : ViewBase
{

	public MVCEventTrigger MainPageBtn;
	public MVCEventTrigger PeopleProoertyBtn;
	public MVCEventTrigger DuplicateBtn;
	public MVCEventTrigger AdventureBtn;
	public MVCEventTrigger ShopBtn;
	public MVCEventTrigger GangBtn;

	public UISprite ExpProgress;
	public UILabel ExpProgressLabel;

	public GameObject AdventureEffect;
	public GameObject ShopEffect;
	public GameObject LineUpEffect;
	public GameObject GangEffect;

	/// <summary>
	/// The constructor is empty, so it sets no field and every field is left for the Inspector to
	/// assign.
	/// </summary>
	public V_GameMenu()
    {
    }
}
