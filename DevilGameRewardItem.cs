using UnityEngine;

/// <summary>
/// A reward row of the card guessing minigame (V_DevilGame.rewardItem); nothing reads it yet.
/// </summary>
[System.Serializable]
public class DevilGameRewardItem : MonoBehaviour
{
}
