using System;
using UnityEngine;

/// <summary>
/// Plays the animations of a 3D model shown in a window.
/// </summary>
[Serializable]
public class M_Puppet : MonoBehaviour
{
	public V_Puppet Viewer;
	public NotificationCenter Msger;

	public virtual void Play(string _animation)
	{
		Viewer.ModelAnim.Play(_animation);
	}
}
