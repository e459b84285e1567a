using System;
using UnityEngine;

public class levelPrefabs : MonoBehaviour
{
	/// <summary>
	/// One entry a level.
	/// </summary>
	public levelPrefabs.TrafficVehicles[] trafficVehicles;

	[Serializable]
	public class TrafficVehicles
	{
		public GameObject[] trafficVehicle;
	}
}
