using System;
using UnityEngine;
using UnityEngine.Profiling;

/// <summary>
/// Holds a gang info screen's header labels, an experience bar sprite, an input field and six
/// action triggers, followed by transaction, member and welfare groups.
/// </summary>
[Serializable]
public class V_GangInfo : MonoBehaviour
{
	public MVCEventTrigger HideClickEvent;
	public MVCEventTrigger DeleteGangBtnClickEvent;
	public MVCEventTrigger MemberListBtnClickEvent;
	public MVCEventTrigger WelfareBtnClickEvent;
	public MVCEventTrigger TransactionBtnClickEvent;
	public MVCEventTrigger RecruitingBtnClickEvent;
	public UILabel DeleteGangBtnLabel;
	public UILabel GangName;
	public UILabel GangLevel;
	public UILabel LeaderName;
	public UILabel Experience;
	public UILabel GangMemberNum;
	public UILabel NoticeInfo;
	public UILabel DynamicInfo;

	public UISprite ExperienceBar;
	public UIInput Input;

	/// <summary>
	/// The transaction group has a panel, hide and agree-all triggers, and scroll view and ask item
	/// transforms; its TransactionRedPoint is declared in the welfare block.
	/// </summary>
	public GameObject TransactionPanel;
	public MVCEventTrigger TransactionHideClickEvent;
	public MVCEventTrigger TransactionAllAgreenClickEvent;
	public Transform TransactionScrollView;
	public Transform AskItem;

	/// <summary>
	/// The member group has a panel, a hide trigger, and member item and scroll view transforms.
	/// </summary>
	public GameObject MemberInfoPanel;
	public MVCEventTrigger MemberInfoHideClickEvent;
	public Transform MemberItem;
	public Transform MemberInfoScrollView;

	/// <summary>
	/// The welfare group has a panel, a red point, contribution and welfare labels, a get button
	/// stored as a sprite, a UIButton and a trigger, and hide and confirm triggers.
	/// </summary>
	public GameObject WelfarePanel;
	public GameObject WelfareRedPoint;
	public GameObject TransactionRedPoint;
	public UILabel WelfareZongGongXian;
	public UILabel WelfareJinRiGongXian;
	public UILabel CopperWelfare;
	public UILabel GestWelfare;
	public UILabel GestWelfareBtnLabel;
	public UISprite GetWelfareBtn;
	public UIButton GetWelfareUiButton;
	public MVCEventTrigger GetWelfareBtnClickEvent;
	public MVCEventTrigger WelfareHideBtnClickEvent;
	public MVCEventTrigger ConfirmBtnClickEvent;

	public virtual void Main()
    {

	}
}
