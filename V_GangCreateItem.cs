/*
 * Holds one gang list row's references: an apply trigger with its label, ranking, name, leader,
 * member count and level labels, and a camp icon.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangCreateItem : MonoBehaviour
{

	public MVCEventTrigger GangApplyClickEvent;
	public UILabel GangRanking;
	public UILabel GangName;
	public UISprite CampIcon;
	public UILabel LeaderName;
	public UILabel GangNum;
	public UILabel GangLevel;
	public UILabel ApplyBtnLabel;

	public virtual void Main()
    {

	}
}
