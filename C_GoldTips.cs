/*
 * Builds its own view and model, wires them through a derived channel, and keeps the model so
 * later calls can forward tip text, selection state and font size to it. Only the view position is
 * changed here directly.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GoldTips : ControlBase
{
	public C_GoldTips() : base()
	{
		
	}
	
	private M_GoldTips _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_GoldTips";
		this.viewer = this.BuildView("V_GoldTips", 2);
		this.modeler = this.BuildModel("M_GoldTips");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_GoldTips>();
		this._model.Viewer = this.viewer.GetComponent<V_GoldTips>();
		this._model.Msger = newmsger;
	}
	
	public virtual   void  SetTips(string tips)
	{
		this._model.SetTips(tips);
	}
	
	public virtual   void  SetSelectActive(bool _active)
	{
		this._model.SetSelectActive(_active);
	}
	
	public virtual   void  SetTipsFontsSize(int _size)
	{
		this._model.SetTipsFontsSize(_size);
	}
	
	/// <summary>
	/// Only z changes; x and y are kept. For example, passing 5 moves the view from (10, 20, 0) to
	/// (10, 20, 5).
	/// </summary>
	public virtual   void  SetViewPositionZ(int _z)
	{
		// localPosition returns a copy of the Vector3, so the change to z takes effect only when
		// the copy is written back.
		UnityEngine.Vector3 position = this.viewer.transform.localPosition;
		position.z = _z;
		this.viewer.transform.localPosition = position;
	}
}
