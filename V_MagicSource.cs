/*
 * Holds references for a fruit upgrade panel: four fruit buttons, four selection borders, labels
 * for fruit type, current and next level and property, an experience label, a progress slider and
 * a close trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_MagicSource : MonoBehaviour {

	public MVCEventTrigger CloseBtnClick;
	public MVCEventTrigger FruitBtn1Click;
	public MVCEventTrigger FruitBtn2Click;
	public MVCEventTrigger FruitBtn3Click;
	public MVCEventTrigger FruitBtn4Click;
	public UISprite SelectedBorder1;	
	public UISprite SelectedBorder2;	
	public UISprite SelectedBorder3;	
	public UISprite SelectedBorder4;
	public UILabel FruitType;	
	public UILabel CurrentLevel;	
	public UILabel NextLevel;	
	public UILabel ExpLine;
	public UILabel CurrentProperty;
	public UILabel NextProperty;	
	/// <summary>
	/// UISlider value runs from 0 to 1.
	/// </summary>
	public UISlider Percent;

	public virtual void Main ()
	{
	}
}
