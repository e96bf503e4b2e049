/*
 * Holds a chapter trigger array with its panel, return and instruction show and hide triggers, and
 * an instruction panel object. It also holds name and schedule labels, two top sprites, item and
 * scroll transforms, and a new tag.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangFlag : MonoBehaviour
{

	public MVCEventTrigger[] ChooseChapterGangBtnClickEventx;
	public Transform ChapterBtnPanel;
	public MVCEventTrigger ReturnGangBtnClickEvent;
	public MVCEventTrigger InstructionBtnClickEvent;
	public MVCEventTrigger InstructionHideBtnClickEvent;
	public UILabel GangName;
	public Transform GangItem;
	public Transform ScrollView;
	public GameObject InstructionPanel;
	public UILabel Schedule;
	public UISprite Topqizhi1;
	public UISprite Topqizhi2;
	public Transform NewTag;

	public virtual void Main()
    {

	}
}
