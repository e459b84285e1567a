/*
 * Keeps a float health that doDamage lowers by the damage, with no floor at zero.
 */
using UnityEngine;

public class mainHealthManager : MonoBehaviour
{
	public float health = 100f;

	public void doDamage(float damage, bool byVehicle, GameObject vehicle)
	{
		this.health -= damage;
	}
}
