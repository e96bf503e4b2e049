/*
 * Holds a close trigger plus list and item transforms, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class V_GemList : MonoBehaviour
{
    public MVCEventTrigger CloseBtnClickEvent;
	public UIButton CloseBtn;
	public Transform GemListItem;
	public Transform GemList;
	
	public virtual void Main(){

	}
}
