/*
 * Holds success and fail objects, win and fail V_GatherHeroAnimItem panels, and two pairs of
 * my-role and enemy-role transforms.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GatherHeroAnim : ViewBase
{
	public GameObject SuccessObj;
	public GameObject FailObj;
	public V_GatherHeroAnimItem WinPanel;
	public V_GatherHeroAnimItem FailPanel;
	public Transform MyRole;
	public Transform EnemyRole;
	public Transform MyRoleTwo;
	public Transform EnemyRoleTwo;
	public override void Awake()
    {
        base.Awake();
    }
}
