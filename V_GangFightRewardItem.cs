/*
 * Rank number and player name labels and the PlayerBox trigger of one reward row.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GangFightRewardItem : MonoBehaviour
{
	public UILabel RankNum;
	public UILabel PlayerName;
	public MVCEventTrigger PlayerBox;

	public virtual void Main()
    {

	}
}
