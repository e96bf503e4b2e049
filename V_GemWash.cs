/*
 * Stores every widget reference the wash panel needs, assigned in the Inspector. All behaviour
 * lives in whatever code reads these public fields.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_GemWash : MonoBehaviour
{
	public MVCEventTrigger CloseBtnClickEvent;
	public MVCEventTrigger ChangeGemClickEvent;
	public MVCEventTrigger InstructionClickEvent;
	public MVCEventTrigger WashBtnClickEvent;
	public MVCEventTrigger AddClickEvent;
	public MVCEventTrigger BagClickEvent;
	/// <summary>
	/// The rune arrays are separate fields with no shared length. Code that walks them with one
	/// index needs them sized alike in the Inspector, or indexing past the shorter one throws.
	/// </summary>
	public UISprite[] RuneIcons;
	public MVCEventTrigger[] RuneTogglesEvent;
	public MVCEventTrigger[] RuneIconClickEvent;
	public GameObject[] RuneNoneObjs;
	public Transform SelectRuneObj;
	public UIToggle UseGoldToggle;
	public UILabel UseGoldLabel;
	public UILabel[] RuneNumLabels;
	/// <summary>
	/// AnimationNums and AnimationNum2s are likewise two independent arrays with no enforced
	/// matching length.
	/// </summary>
	public UILabel[] AnimationNums;
	public UILabel[] AnimationNum2s;
	public MVCEventTrigger IconClickEvent;
    public UIButton IconButton;
	public UISprite IconSprite;
	public UILabel GemBouns;
	public UILabel GemProperty;
	public UILabel GemWashScope;
	public UILabel GemName;
	public UILabel WashCost;
	public GameObject IsPerfectEffect;
	public GameObject AddObj;
	public GameObject IconObj;
	public GameObject Animation;
	public Transform EffectShow;
	public GameObject InstructionPanel;
	public UISprite NodeBgtopSprite;
	public UISprite NodeBgButSprite;
	public Transform NodeBgtop;
	public Transform NodeBgBut;
	public MVCEventTrigger CloseTipsClick;

	/// <summary>
	/// Main is empty and virtual, so a derived class may override it.
	/// </summary>
	public virtual void Main ()
	{
	}
}
