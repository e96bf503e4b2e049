/*
 * Holds one ranking row's references: rank, name, point and state labels, and attack and defence
 * icon objects.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangFightItem : MonoBehaviour
{

	public UILabel RangNum;
	public UILabel PlayerName;
	public UILabel PlayerPoint;
	public GameObject AttackIcon;
	public GameObject DefenceIcon;
	public UILabel StateLabel;

	public virtual void Main()
    {

	}
}
