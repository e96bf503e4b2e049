using UnityEngine;

/// <summary>
/// The hero icons of the hero property window: addIndex is the team slot (from 1) to fill with
/// the hero picked, -1 when a hero of the team was opened instead.
/// </summary>
[System.Serializable]
public class M_PeoplePropertyIconContainer : MonoBehaviour
{
	public static int addIndex;
}
