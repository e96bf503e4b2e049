/*
 * Fills the day 21 page by passing its title, description, content and button nodes to
 * ShowSections.
 */
using UnityEngine;

[System.Serializable]
public class M_OpenActivityDay21 : M_OpenActivityPage
{
	public V_OpenActivityDay21 Viewer;

	public override void SetInfo(object _page)
	{
		ShowSections(_page, Viewer.TitleName, Viewer.ActivityDes, Viewer.ContentNode, Viewer.BtnNode);
	}
}
