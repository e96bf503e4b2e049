using UnityEngine;

/// <summary>
/// One buff icon of the main scene's drug row (the script of the V_DrugBuffIcon prefab): its
/// sprite and its place in the row.
/// </summary>
[System.Serializable]
public class DrugBuffIcon : MonoBehaviour
{
	public UISprite Icon;
	public int Num;
}
