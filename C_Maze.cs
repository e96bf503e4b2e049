/*
 * Builds its own view and model and connects the model to the view's V_Maze component and a
 * channel derived from the caller's, keeping the model in _model.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_Maze : ControlBase
{
	public C_Maze() : base()
	{
		
	}
	
	private M_Maze _model;
	
	public override  void  Build(NotificationCenter _perDefinedMsger)
	{
		this.name = "M_Maze";
		this.viewer = this.BuildView("V_Maze", 5);
		this.modeler = this.BuildModel("M_Maze");
		NotificationCenter newmsger = this.BuildMsger(_perDefinedMsger);
		this._model = this.modeler.GetComponent<M_Maze>();
		this._model.Viewer = this.viewer.GetComponent<V_Maze>();
		this._model.Msger = newmsger;
	}
}
