using System;
using UnityEngine;

/// <summary>
/// Widget holder for a 3D model in a window and its animation.
/// </summary>
[Serializable]
public class V_Puppet : MonoBehaviour
{
	public Transform Model3D;
	public Animation ModelAnim;
}
