/*
 * Reacts to vehicles at a water point: enemies get oilTriggered on every entry, while the first
 * vehicle or main vehicle starts the water particles and may count toward opdrachtProgress.
 */
using UnityEngine;

public class waterPointTrigger : MonoBehaviour
{
	public ParticleSystem waterParticles;

	private bool isPlayingParticles;

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "enemyVehicle")
		{
			other.GetComponent<copSettings>().oilTriggered();
		}
		if (other.tag == "vehicle" || other.tag == "mainVehicle")
		{
			// isPlayingParticles is never cleared here, so the water and the progress count happen
			// only once per instance.
			if (!this.isPlayingParticles)
			{
				this.makeWaterFlow();
				// Progress counts only when opdrachtNr modulo 10 equals 8.
				if (PlayerPrefs.GetInt("opdrachtNr") % 10 == 8)
				{
					PlayerPrefs.SetInt("opdrachtProgress", PlayerPrefs.GetInt("opdrachtProgress") + 1);
				}
			}
		}
	}

	private void makeWaterFlow()
	{
		this.waterParticles.Play();
		this.isPlayingParticles = true;
	}
}
