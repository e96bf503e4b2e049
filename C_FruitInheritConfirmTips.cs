using System;
using haxe.lang;
/// <summary>
/// The inheritance confirmation; it posts its answer on the opener's messenger.
/// </summary>
[System.Serializable]
public class C_FruitInheritConfirmTips : ControlBase
{
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_FruitInheritConfirmTips";
		this.viewer = this.BuildView("V_FruitInheritConfirmTips", 6);
		this.modeler = this.BuildModel("M_FruitInheritConfirmTips");
		M_FruitInheritConfirmTips model = this.modeler.GetComponent<M_FruitInheritConfirmTips>();
		model.Viewer = this.viewer.GetComponent<V_FruitInheritConfirmTips>();
		model.Msger = this.BuildMsger(_perDefinedMsger);
		model.init();
	}
}
