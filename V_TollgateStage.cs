/*
 * Holds, without methods, one entry's widgets: a background trigger and button, labels, pass
 * markers, two icon-and-trigger pairs, a SetGrey component, a lock and a star sprite.
 */
using UnityEngine;

[System.Serializable]
public class V_TollgateStage : MonoBehaviour
{
	public MVCEventTrigger BgBtn;
	public UISprite StageBG;
	public UIButton StageBgButton;
	public GameObject NewTag;
	public UILabel StageName;
	public UILabel ProgressText;
	public UILabel Easy;
	public UILabel Normal;
	public UILabel Hard;
	public GameObject[] PassObjs;
	public GameObject GangWeiIcon;
	public MVCEventTrigger GangWeiIconBtn;
	public GameObject GangLiIcon;
	public MVCEventTrigger GangLiIconBtn;
	public SetGrey TurnGrey;
	public GameObject Lock;
	public UISprite StarImg;
}
