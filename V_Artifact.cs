/*
 * Holds the artifact window's widgets as public fields: buttons, panels, the ball arrays, phase
 * buttons and number labels. It has no methods, so all of the window's behaviour comes from code
 * that reads these fields.
 */
using UnityEngine;

[System.Serializable]
public class V_Artifact : MonoBehaviour
{
	public MVCEventTrigger intruBtn;
	public MVCEventTrigger hideBtn;
	public GameObject instruPanel;
	public MVCEventTrigger beginBtn;
	public MVCEventTrigger autoBtn;
	public GameObject autoPanel;
	public MVCEventTrigger cancelBtn;
	public MVCEventTrigger certainBtn;
	public UIButton iconBtn;
	public UISprite icon;
	public UILabel buyLabel;
	public MVCEventTrigger kuangBtn;
	public UIToggle gou_kuang;
	/// <summary>
	/// Seven balls: six normal slots, then the special ball.
	/// </summary>
	public UIButton[] globeBtn;
	public UISprite[] globeSprite;
	public GameObject[] globeShine;
	/// <summary>
	/// The four phase buttons and their greying.
	/// </summary>
	public MVCEventTrigger[] btn;
	/// <summary>
	/// A SetGrey remembers widget colours only from ChangeGrey until ResetColor, so a reset without
	/// an earlier grey restores nothing.
	/// </summary>
	public SetGrey[] set_grey;
	public UISprite kuangSprite;
	public UISprite titlePanel;
	public GameObject yuanPanel;
	public UISprite sprite;
	public UILabel costLabel;
	public UILabel curLevel;
	public UILabel curMagic;
	public UISprite bar;
	public UILabel rock_num;
	public UILabel fightLabel;
	public UILabel diamondLabel;
	public UILabel goldLabel;
}
