/*
 * Empty MonoBehaviour whose constructor and lifecycle methods do nothing.
 */
using UnityEngine;
using haxe.lang;

[System.Serializable]
public class M_Backpack_baoshi : MonoBehaviour 
{
	public M_Backpack_baoshi() {
	}

	public virtual void  Start () {
	}

	public virtual void  Update () {
	}

	public virtual void  Main () {
	}


}
