/*
 * Builds the top info panel and its model. SetViewerActive hides the panel by moving it on x and
 * toggling the model's Bg object.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_MainSceneTopInfo : ControlBase
{
	public C_MainSceneTopInfo() : base()
	{
		
	}
	
	private M_MainSceneTopInfo model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_MainSceneTopInfo";
		this.viewer = this.BuildView("V_MainSceneTopInfo", 7);
		this.modeler = this.BuildModel("M_MainSceneTopInfo");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this.model = this.modeler.GetComponent<M_MainSceneTopInfo>();
		this.model.Viewer = this.viewer.GetComponent<V_MainSceneTopInfo>();
		this.model.Msger = newmsger;
	}
	
	public override  void  SetViewerActive(bool _active)
	{
		// Showing sets x to 0, and hiding sets it to 10000, which puts the panel far to the side.
		// Y and z are kept in both cases.
		if (_active)
		{
			UnityEngine.Vector3 position = this.viewer.transform.localPosition;
			position.x = 0f;
			this.viewer.transform.localPosition = position;
		}
		else
		{
			UnityEngine.Vector3 position = this.viewer.transform.localPosition;
			position.x = 10000f;
			this.viewer.transform.localPosition = position;
		}
		
		// Bg follows the flag in both branches.
		this.model.Viewer.Bg.active = _active;
	}
}
