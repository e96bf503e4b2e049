using System;
using UnityEngine;

/// <summary>
/// Widget holder for a fighter's doll: the 3D model with its animation, the blood bar and the name.
/// </summary>
[Serializable]
public class V_PeopleDoll : MonoBehaviour
{
	public Transform Model3D;
	public Animation ModelAnim;
	public GameObject BloodBar;
	public UILabel Name;
}
