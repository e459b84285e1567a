/*
 * Cycles groups of traffic lights. Each entry of dir is paired with the same index in direction,
 * so direction needs at least as many entries as dir. setup paints the starting lights, then
 * switchDirection flips every group and reschedules itself every switchTime seconds, forever.
 */
using System;
using System.Collections;
using UnityEngine;

public class trafficLightSwitcher : MonoBehaviour
{
	public bool[] dir;

	public trafficLightSwitcher.Direction[] direction;

	public int switchTime = 10;

	private void Start()
	{
		this.setup();
		this.switchDirection();
	}

	private void setup()
	{
		// A group whose dir is true starts red and one whose dir is false starts green.
		for (int i = 0; i < this.dir.Length; i++)
		{
			if (this.dir[i])
			{
				for (int j = 0; j < this.direction[i].trafficLight.Length; j++)
				{
					this.direction[i].trafficLight[j].GetComponent<setTrafficLight>().setRed();
				}
			}
			else
			{
				for (int k = 0; k < this.direction[i].trafficLight.Length; k++)
				{
					this.direction[i].trafficLight[k].GetComponent<setTrafficLight>().setGreen();
				}
			}
		}
	}

	private void switchDirection()
	{
		for (int i = 0; i < this.dir.Length; i++)
		{
			// A true flag turns the group red now and a false flag turns it green after a delay;
			// each coroutine then inverts the flag for the next switch.
			if (this.dir[i])
			{
				base.StartCoroutine(this.setTrafficLightRed(i));
			}
			else
			{
				base.StartCoroutine(this.setTrafficLightGreen(i));
			}
		}
		base.Invoke("switchDirection", this.switchTime);
	}

	private IEnumerator setTrafficLightGreen(int number)
	{
		// The 2 second wait leaves every group red while the others are switching.
		yield return new WaitForSeconds(2f);
		for (int n = 0; n < this.direction[number].trafficLight.Length; n++)
		{
			this.direction[number].trafficLight[n].GetComponent<setTrafficLight>().setGreen();
		}
		this.dir[number] = true;
	}

	private IEnumerator setTrafficLightRed(int number)
	{
		// All work here runs at once when StartCoroutine is called, before the single yield.
		for (int n = 0; n < this.direction[number].trafficLight.Length; n++)
		{
			this.direction[number].trafficLight[n].GetComponent<setTrafficLight>().setRed();
		}
		this.dir[number] = false;
		yield return new WaitForEndOfFrame();
	}

	[Serializable]
	public class Direction
	{
		public GameObject[] trafficLight;
	}
}
