/*
 * Holds an email screen's references: a close trigger, four tab arrays, three value labels,
 * select, cancel, delete and write triggers, the list transforms, and a write group.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_Email : MonoBehaviour
{

	public MVCEventTrigger CloseBtn;
	/// <summary>
	/// TabBtns, TabSprite, TabButton and TabLabel are each sized in the Inspector, so reading them
	/// with a single index works only if their lengths match.
	/// </summary>
	public MVCEventTrigger[] TabBtns;
	public UISprite[] TabSprite;
	public UIButton[] TabButton;
	public UILabel[] TabLabel;
	public UILabel GesteText;
	public UILabel GoldText;
	public UILabel CopperText;
	public MVCEventTrigger SelectAllBtn;
	public MVCEventTrigger CancelBtn;
	public MVCEventTrigger DelectBtn;
	public MVCEventTrigger WriteBtn;
	public Transform EmailList;
	public Transform EmailItem;

	public GameObject WriteEamilObj;
	public MVCEventTrigger WriteClose;
	public MVCEventTrigger SendBtn;
	public UILabel Receive;
	public UILabel Title;
	public UILabel Content;
}
