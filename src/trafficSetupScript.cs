/*
 * Spawns traffic for a level. It copies that level's vehicle prefabs, then places
 * trafficAmountPerLane vehicles on each of three route-point lanes from environmentGenerator.
 * Vehicles are spaced evenly along each lane's points with a half-step offset. lanePosition and
 * routePointAmount must each hold at least three entries.
 */
using System;
using UnityEngine;

public class trafficSetupScript : MonoBehaviour
{
	public GameObject omgevingsManager;

	public int trafficAmountPerLane;

	public GameObject[] trafficVehicle;

	public GameObject levelObjects;

	public int[] lanePosition;

	public int[] routePointAmount;

	private int laneAmount = 3;

	public void setupVehicles(int currentLevel)
	{
		// The level's prefab list is copied into trafficVehicle, replacing whatever was assigned
		// before.
		this.trafficVehicle = new GameObject[this.levelObjects.GetComponent<levelPrefabs>().trafficVehicles[currentLevel].trafficVehicle.Length];
		for (int i = 0; i < this.levelObjects.GetComponent<levelPrefabs>().trafficVehicles[currentLevel].trafficVehicle.Length; i++)
		{
			this.trafficVehicle[i] = this.levelObjects.GetComponent<levelPrefabs>().trafficVehicles[currentLevel].trafficVehicle[i];
		}
		// This resets lanePosition, which the loop below advances, so calling setupVehicles again
		// starts from the same offsets.
		this.setLaneLocationFirst();
		for (int j = 0; j < this.laneAmount; j++)
		{
			for (int k = 0; k < this.trafficAmountPerLane; k++)
			{
				// The value from RandomIntFromList is used as an index into trafficVehicle.
				GameObject vehicle = UnityEngine.Object.Instantiate<GameObject>(this.trafficVehicle[this.omgevingsManager.GetComponent<environmentGenerator>().RandomIntFromList(this.trafficVehicle)]);
				switch (j)
				{
				case 0:
					// Every vehicle in a lane gets that lane's whole route, appended in order.
					foreach (GameObject routePoint in this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint1)
					{
						vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint.Add(routePoint);
					}
					break;
				case 1:
					foreach (GameObject routePoint in this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint2)
					{
						vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint.Add(routePoint);
					}
					break;
				case 2:
					foreach (GameObject routePoint in this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint3)
					{
						vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint.Add(routePoint);
					}
					break;
				}
				// The vehicle sits at height 1 on its starting route point, faces the point's
				// rotation, and is then shifted 1 unit to its right.
				vehicle.transform.position = new Vector3(vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint[this.lanePosition[j]].transform.position.x, 1f, vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint[this.lanePosition[j]].transform.position.z);
				vehicle.transform.rotation = vehicle.GetComponent<driveTrafficVehicle>().trafficRoutePoint[this.lanePosition[j]].transform.rotation;
				vehicle.transform.position += vehicle.transform.right * 1f;
				vehicle.GetComponent<driveTrafficVehicle>().routePoint = this.lanePosition[j];
				// With 40 points and 4 vehicles per lane, the start is 40/8 = 5 and the step is
				// 10, giving points 5, 15, 25 and 35.
				this.lanePosition[j] += this.routePointAmount[j] / this.trafficAmountPerLane;
			}
		}
	}

	private void setLaneLocationFirst()
	{
		this.routePointAmount[0] = this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint1.Count;
		this.routePointAmount[1] = this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint2.Count;
		this.routePointAmount[2] = this.omgevingsManager.GetComponent<environmentGenerator>().trafficRoutePoint3.Count;
		// Integer division, so a trafficAmountPerLane of zero throws here, and remainders are
		// dropped: 42 points with 4 vehicles still starts at 5.
		this.lanePosition[0] = this.routePointAmount[0] / (this.trafficAmountPerLane * 2);
		this.lanePosition[1] = this.routePointAmount[1] / (this.trafficAmountPerLane * 2);
		this.lanePosition[2] = this.routePointAmount[2] / (this.trafficAmountPerLane * 2);
	}
}
