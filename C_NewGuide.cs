/*
 * Builds the V_NewGuide view and the M_NewGuide model and forwards guide data to the model.
 * HideGuide and ReShow hide or show the guide by moving its view on x, not by changing its active
 * state.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_NewGuide : ControlBase
{
	public C_NewGuide() : base()
	{
		
	}
	
	public M_NewGuide _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_NewGuide";
		this.viewer = this.BuildView("V_NewGuide", 1);
		this.modeler = this.BuildModel("M_NewGuide");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_NewGuide>();
		this._model.Viewer = this.viewer.GetComponent<V_NewGuide>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetInfo(DynamicObject _info)
	{
		this._model.SetInfo(_info);
	}
	
	public virtual   void  HideGuide()
	{
		// Only x changes. Setting it to 10000 pushes the view off to the side and keeps y and z,
		// so ReShow can bring it back by setting x to 0.
		UnityEngine.Vector3 position = this.viewer.transform.localPosition;
		position.x = 10000f;
		this.viewer.transform.localPosition = position;
	}
	
	public virtual   void  ReShow()
	{
		UnityEngine.Vector3 position = this.viewer.transform.localPosition;
		position.x = 0f;
		this.viewer.transform.localPosition = position;
	}
}
