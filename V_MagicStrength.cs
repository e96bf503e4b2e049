/*
 * Holds a level and experience panel's labels, plus and minus triggers, an action trigger, a
 * slider and a numeric input, all wired in the Inspector.
 */
using UnityEngine;
[System.Serializable]
public class V_MagicStrength : MonoBehaviour
{
	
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
	public MVCEventTrigger Strength;
	public UISlider ExpValue;
    public UIInput NumInput;
	

	
	public virtual void Main ()
	{

	}
}
