/*
 * Keeps an integer health that getDamage lowers by the given amount, with no floor.
 */
using UnityEngine;

public class enemyHealthManager : MonoBehaviour
{
	public int health = 100;

	public void getDamage(int damage)
	{
		this.health -= damage;
	}
}
