using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the models that a window opens straight from its prefab, without a C_ controller.
/// </summary>
[System.Serializable]
public class MVC_Script : MonoBehaviour
{
	public virtual void init()
	{
	}

	public virtual void Init(string _str)
	{
	}

	public virtual IEnumerator DestroyAll()
	{
		yield break;
	}
}
