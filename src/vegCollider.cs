/*
 * Knocks over a vegetation object when anything enters its trigger: it hides the mesh, plays
 * particles and a shared pop sound, and restores it after 5 seconds. It scores a point only when
 * the collider is the main vehicle.
 */
using UnityEngine;

public class vegCollider : MonoBehaviour
{
	public GameObject veg;

	public ParticleSystem vegParticles;

	public GameObject eventManager;

	public GameObject popSound;

	private bool canDestroyVeg = true;

	private void OnTriggerEnter(Collider other)
	{
		// While hidden, canDestroyVeg stays false, so no further pops or scores happen until
		// resetVeg.
		if (this.canDestroyVeg)
		{
			this.destroyVeg();
			if (this.eventManager.GetComponent<eventManager>() != null && other.tag == "mainVehicle")
			{
				this.eventManager.GetComponent<eventManager>().addScore(1);
			}
			// The shared pop sound moves to the collider that hit it before playing.
			this.popSound.transform.position = other.transform.position;
			this.popSound.GetComponent<AudioSource>().Play();
		}
	}

	private void Start()
	{
		this.eventManager = GameObject.FindGameObjectWithTag("eventManager");
		this.popSound = GameObject.FindGameObjectWithTag("vegPop");
	}

	private void destroyVeg()
	{
		this.canDestroyVeg = false;
		this.veg.SetActive(false);
		this.vegParticles.Play();
		base.Invoke("resetVeg", 5f);
	}

	private void resetVeg()
	{
		this.canDestroyVeg = true;
		this.veg.SetActive(true);
	}
}
