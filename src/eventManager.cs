/*
 * Keeps a score that addScore raises by the amount; a negative amount lowers it.
 */
using UnityEngine;

public class eventManager : MonoBehaviour
{
	public int score;

	public void addScore(int amount)
	{
		this.score += amount;
	}
}
