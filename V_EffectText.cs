/*
 * Holds four effect game objects and an Animation component, all set in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_EffectText : ViewBase
{

	public GameObject baoji;
	public GameObject ceji;
	public GameObject poji;
	public GameObject shanbi;
	public Animation EffectAnim;

	public override void Awake()
    {
        base.Awake();
    }
}
