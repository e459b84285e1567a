/*
 * setRed and setGreen each show one of the two lamp objects and hide the other.
 */
using UnityEngine;

public class setTrafficLight : MonoBehaviour
{
	public GameObject redLight;

	public GameObject greenLight;

	public void setRed()
	{
		this.redLight.SetActive(true);
		this.greenLight.SetActive(false);
	}

	public void setGreen()
	{
		this.redLight.SetActive(false);
		this.greenLight.SetActive(true);
	}
}
