/*
 * Holds the room views and the training view of the black ship screen.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShip : ViewBase
{
	public V_BlackShipRoom[] Rooms;
	public V_BlackShipTraining Training;
}
