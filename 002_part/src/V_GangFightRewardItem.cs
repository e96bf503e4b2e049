using System;
using UnityEngine;
using UnityEngine.Profiling;

/// <summary>
/// The class name differs from its file name.
/// </summary>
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
