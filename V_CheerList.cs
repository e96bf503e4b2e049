/*
 * A plain MonoBehaviour holding two transforms and a close trigger, all set in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_CheerList : MonoBehaviour
{

	public Transform ScrollView;
	public Transform Item;
	public MVCEventTrigger close_btn;
	public virtual void Main()
    {

	}
}
