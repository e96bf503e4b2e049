/*
 * Holds one email row's references: a look trigger, a state sprite, title and time labels, a
 * selection toggle and an attachment object.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_EmailItem : MonoBehaviour
{

	public MVCEventTrigger LookBtn;
	public UISprite EmailState;
	public UILabel EmailTitle;
	public UILabel EmailTime;
	public UIToggle SelectState;
	public GameObject Attachment;
}
