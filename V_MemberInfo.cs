/*
 * Exposes a member's name, progress and status labels, ask-cheer and cheer triggers, and a greying
 * component.
 */
using UnityEngine;

[System.Serializable]
public class V_MemberInfo : MonoBehaviour {

	public MVCEventTrigger Btn_AskCheer;
	public MVCEventTrigger Btn_Cheer;
    public SetGrey set_grey;
	public UILabel Playername;
	public UILabel ProgressLevel;
	public UILabel StatusLabel;

	public virtual void Main ()
	{

	}

}
