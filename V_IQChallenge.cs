/*
 * Exposes a question label, answer labels and buttons, a timer label and a hide trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_IQChallenge : MonoBehaviour {

	public MVCEventTrigger HideClickEvent;
	
	public MVCEventTrigger[] AnswerBtns;
		
	public UILabel Contents;
    public UILabel[] Answers;
	public UILabel TimeText;
	
	public virtual void Main ()
	{
		
	}
}
