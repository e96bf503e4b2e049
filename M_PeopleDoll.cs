using System;
using UnityEngine;

/// <summary>
/// A fighter's doll: plays the model's animations, names it, hides its blood bar and places it.
/// </summary>
[Serializable]
public class M_PeopleDoll : MonoBehaviour
{
	public V_PeopleDoll Viewer;
	public NotificationCenter Msger;

	public virtual void HideBloodBar()
	{
		Viewer.BloodBar.SetActive(false);
	}

	public virtual void SetName(string _name)
	{
		Viewer.Name.text = _name;
	}

	public virtual void Play(string _animation)
	{
		Viewer.ModelAnim.Play(_animation);
	}

	/// <summary>
	/// Places the model at (x, y, z) and turns it by _rotate degrees about the vertical axis.
	/// </summary>
	public virtual void SetPeopleLocationAndRoate(float _x, float _y, float _z, float _rotate)
	{
		Viewer.Model3D.localPosition = new Vector3(_x, _y, _z);
		Viewer.Model3D.eulerAngles = new Vector3(0, _rotate, 0);
	}
}
