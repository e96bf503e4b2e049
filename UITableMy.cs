using UnityEngine;

/// <summary>
/// The project's table of rows on a view (the views hold it as TableTool and the like). The rows
/// keep the places their models give them, so no caller asks the table for anything yet.
/// </summary>
[System.Serializable]
public class UITableMy : MonoBehaviour
{
}
