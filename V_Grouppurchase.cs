/*
 * Holds references for a panel with a hero scroll list, gold labels and an instruction panel. It
 * also holds a rank panel with its own item template and triggers. Main is empty.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_Grouppurchase : MonoBehaviour
{
	public MVCEventTrigger Instructionbtn;
	public MVCEventTrigger Hidebtn;
	public MVCEventTrigger Receivebtn;
	public Transform HeroItem;
	public Transform ScrollView;
	public UILabel Accgold;
	public UILabel Curgold;
	public GameObject InstructionPanel;
	public Transform rank_item;
	public Transform rank_ScrollViewItem;
	public MVCEventTrigger rankbtn;
	public GameObject RankPanel;
	public MVCEventTrigger rankbtn_hide;
	public UIWidget ReceiveUIsprite;
	public SetGrey set_grey;
	public UILabel label;
	public UILabel RewardText;
	public virtual void Main ()
	{
		
	}
}
