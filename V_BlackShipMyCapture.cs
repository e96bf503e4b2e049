/*
 * Declares no widgets of its own; everything it has comes from ViewBase.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipMyCapture : ViewBase
{
}
