/*
 * Exposes widget and trigger references for a level and experience panel, all assigned in the
 * Inspector. Its empty Main adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class V_GemCondense : MonoBehaviour {

	public MVCEventTrigger CloseBtnClick;
	public UILabel Level;
	public UILabel CurrentProperty;
	public UILabel NextProperty;
	public MVCEventTrigger PillIconClick;
	public UILabel ExpPercent;
	public UILabel CurrentPill;
	public UILabel UsedPill;
	public MVCEventTrigger Plus;
	public MVCEventTrigger Reduce;
	public MVCEventTrigger Condense;
	public UISlider ExpValue;
	public UIInput UsedPillInput;

	public virtual void Main ()
	{
	}
}
