using UnityEngine;

/// <summary>
/// The own view of the capture tab, rebuilt on each of its Init payloads.
/// </summary>
[System.Serializable]
public class M_BlackShipMyCapture : MonoBehaviour
{
	public V_BlackShipMyCapture Viewer;
	public NotificationCenter Msger;
}
