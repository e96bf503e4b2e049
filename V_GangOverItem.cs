/*
 * Holds one result row's rank, player name and point labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangOverItem : MonoBehaviour
{
	public UILabel RankNum;
	public UILabel PlayerName;
	public UILabel PlayerPoint;

	public virtual void Main()
    {

	}
}
