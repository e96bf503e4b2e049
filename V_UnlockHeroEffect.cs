/// <summary>
/// The unlocked-hero effect prefab, which carries the UnlockHero script.
/// </summary>
[System.Serializable]
public class V_UnlockHeroEffect : UnlockHero
{
}
