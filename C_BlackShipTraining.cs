/*
 * Wraps the training view the caller already made: creates only the model, parents it under
 * _parentObj, hands it the view and a derived messenger, then runs Init.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_BlackShipTraining : ControlBase
{
	public C_BlackShipTraining() : base()
	{
		
	}
	
	private M_BlackShipTraining _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger, global::UnityEngine.GameObject _viewer, global::UnityEngine.Transform _parentObj)
	{
		this.name = "M_BlackShipTraining";
		// _viewer must carry a V_BlackShipTraining component.
		this.viewer = _viewer;
		this.modeler = this.BuildModel("M_BlackShipTraining");
		this.modeler.transform.parent = _parentObj;
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_BlackShipTraining>();
		this._model.Viewer = this.viewer.GetComponent<V_BlackShipTraining>();
		this._model.Msger = newmsger;
		this._model.Init();
	}
}
