/*
 * Holds a fight view's references: big-skill head, name and point, a rolling Animation and object,
 * background and scene textures, and a 3D scene object with its parent and a round label.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_Fight : ViewBase
{
    public Transform BigHead;
    public UILabel BigSkillName;
    public Transform BigSkillPot;
    public Animation RollingAnim;
    public GameObject RollingObj;

    public UITexture BgPic;
    public GameObject Fight3DScene;
    public Transform Fight3DSceneParent;
    public UITexture FightScenePic;

    public UILabel RoundText;

	public override void Awake()
    {
        base.Awake();
    }
}
