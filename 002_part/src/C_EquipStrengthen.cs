using System;
using haxe.lang;
[System.Serializable]
public class C_EquipStrengthen : ControlBase
{
	private M_EquipStrengthen _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_EquipStrengthen";
		this.viewer = this.BuildView("V_EquipStrengthen", 2);
		this.modeler = this.BuildModel("M_EquipStrengthen");
		this._model = this.modeler.GetComponent<M_EquipStrengthen>();
		this._model.Viewer = this.viewer.GetComponent<V_EquipStrengthen>();
		this._model.Msger = this.BuildMsger(_perDefinedMsger);
	}
}
