/*
 * Holds a menu trigger array, a red point array and a gang name label.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangIndex : MonoBehaviour
{

	public MVCEventTrigger[] BtnMenuClickEvent;
	public GameObject[] RedPoints;
	public UILabel GangName;

	public virtual void Main()
    {

	}
}
