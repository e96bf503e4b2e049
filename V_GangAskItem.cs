/*
 * Holds one join request row's references: agree and refuse triggers, a hero icon, and name and
 * level labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangAskItem : MonoBehaviour
{
	public MVCEventTrigger AgreenClickEvent;
	public MVCEventTrigger RefuseClickEvent;
	public UISprite HeroIcon;
	public UILabel HeroName;
	public UILabel HeroLv;

	public virtual void Main()
    {

	}
}
