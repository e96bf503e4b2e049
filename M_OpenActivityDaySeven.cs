/*
 * Fills the day seven page by handing its title, description, content and button nodes to
 * ShowSections.
 */
using UnityEngine;

[System.Serializable]
public class M_OpenActivityDaySeven : M_OpenActivityPage
{
	public V_OpenActivityDaySeven Viewer;

	public override void SetInfo(object _page)
	{
		ShowSections(_page, Viewer.TitleName, Viewer.ActivityDes, Viewer.ContentNode, Viewer.BtnNode);
	}
}
