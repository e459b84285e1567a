/*
 * Knocks back physics objects when the main vehicle enters this trigger, pushing every Rigidbody
 * within radius of explosionPosition. Only instances with mainExplosion set play the particles and
 * the shared explode sound. No flag stops it, so every entry triggers it again.
 */
using UnityEngine;

public class tunnelExplosion : MonoBehaviour
{
	public bool mainExplosion;

	public GameObject explosionPosition;

	public ParticleSystem explosion;

	public GameObject explodeSound;

	public float radius = 5f;

	public float power = 10f;

	private void Start()
	{
		this.explodeSound = GameObject.FindGameObjectWithTag("explodeSound");
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "mainVehicle")
		{
			Debug.Log("explodeTunnel");
			if (this.mainExplosion)
			{
				this.explosion.Play();
				this.explodeSound.GetComponent<AudioSource>().Play();
				this.explodeSound.transform.position = base.gameObject.transform.position;
			}
			// The force centre is explosionPosition, not this trigger, so the trigger and the
			// blast can sit apart.
			Vector3 position = this.explosionPosition.transform.position;
			Collider[] colliders = Physics.OverlapSphere(position, this.radius);
			foreach (Collider collider in colliders)
			{
				Rigidbody rb = collider.GetComponent<Rigidbody>();
				if (rb != null)
				{
					rb.AddExplosionForce(this.power, position, this.radius, 3f);
				}
			}
		}
	}
}
