using UnityEngine;

[System.Serializable]
public class V_OpenActivityContent : ViewBase
{
    public override void Awake()
    {
        base.Awake();
    }
}
