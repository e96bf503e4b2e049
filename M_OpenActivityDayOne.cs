/*
 * Fills the day one page through ShowSections, with null for the button node.
 */
using UnityEngine;

[System.Serializable]
public class M_OpenActivityDayOne : M_OpenActivityPage
{
	public V_OpenActivityDayOne Viewer;

	public override void SetInfo(object _page)
	{
		ShowSections(_page, Viewer.TitleName, Viewer.ActivityDes, Viewer.ContentNode, null);
	}
}
