/*
 * Keeps three lists of route points and gives a random index into an array; the integer
 * Random.Range excludes its upper bound, so length 3 gives 0 to 2.
 */
using System.Collections.Generic;
using UnityEngine;

public class environmentGenerator : MonoBehaviour
{
	public List<GameObject> trafficRoutePoint1 = new List<GameObject>();

	public List<GameObject> trafficRoutePoint2 = new List<GameObject>();

	public List<GameObject> trafficRoutePoint3 = new List<GameObject>();

	public int RandomIntFromList(GameObject[] list)
	{
		return UnityEngine.Random.Range(0, list.Length);
	}
}
