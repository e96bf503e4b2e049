/// <summary>
/// The buff icon prefab, which carries the DrugBuffIcon script.
/// </summary>
[System.Serializable]
public class V_DrugBuffIcon : DrugBuffIcon
{
}
