using System.Collections.Generic;
using UnityEngine;

public class driveTrafficVehicle : MonoBehaviour
{
	public List<GameObject> trafficRoutePoint = new List<GameObject>();

	public int routePoint;

	public bool exploded;

	public float speed = 10f;

	/// <summary>
	/// Heads for the current route point and, once within a unit of it, for the next one, back to
	/// the first after the last.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.exploded)
		{
			return;
		}
		Vector3 target = this.trafficRoutePoint[this.routePoint].transform.position;
		target.y = base.transform.position.y;
		base.transform.LookAt(target);
		base.transform.position = Vector3.MoveTowards(base.transform.position, target, this.speed * Time.deltaTime);
		if (Vector3.Distance(base.transform.position, target) < 1f)
		{
			this.routePoint = (this.routePoint + 1) % this.trafficRoutePoint.Count;
		}
	}
}
