using System;
using haxe.lang;
[System.Serializable]
public class C_FruitInherit : ControlBase
{
	private M_FruitInherit _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_FruitInherit";
		this.viewer = this.BuildView("V_FruitInherit", 2);
		this.modeler = this.BuildModel("M_FruitInherit");
		this._model = this.modeler.GetComponent<M_FruitInherit>();
		this._model.Viewer = this.viewer.GetComponent<V_FruitInherit>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
	
	/// <summary>
	/// The model closes its confirmation tips first.
	/// </summary>
	public override  void  Destroy()
	{
		this._model.Destroy();
		base.Destroy();
	}
}
