/*
 * A MonoBehaviour whose Start, Update and Main are empty virtual methods.
 */
using System;
using haxe.lang;
[System.Serializable]
public class C_GhostLandRank : global::UnityEngine.MonoBehaviour
{
	public C_GhostLandRank() : base()
	{
		
	}
	
	public virtual   void  Start()
	{
		
	}
	
	public virtual   void  Update()
	{
		
	}
	
	public virtual   void  Main()
	{
		
	}
}
