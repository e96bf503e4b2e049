using UnityEngine;

/// <summary>
/// The main menu bar's model: currentTab is the menu tab chosen (0 the main page).
/// </summary>
[System.Serializable]
public class M_GameMenu : MonoBehaviour
{
	public static int currentTab;
}
