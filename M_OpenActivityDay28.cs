/*
 * Fills the day 28 page through ShowSections, with null for the button node.
 */
using UnityEngine;

[System.Serializable]
public class M_OpenActivityDay28 : M_OpenActivityPage
{
	public V_OpenActivityDay28 Viewer;

	public override void SetInfo(object _page)
	{
		ShowSections(_page, Viewer.TitleName, Viewer.ActivityDes, Viewer.ContentNode, null);
	}
}
