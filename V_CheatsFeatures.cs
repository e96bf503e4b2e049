/*
 * Holds Inspector-set references to a scroll view and its item content, table, label and
 * background sprite.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_CheatsFeatures : ViewBase
{

	public Transform ScrollNode;
	public Transform ItemContent;
	public UITableMy ItemTable;
	public UILabel ItemContentText;
	public UISprite ItemContentBg;
	public UIScrollView ScrollView;

	public override void Awake()
    {
        base.Awake();
    }
}
