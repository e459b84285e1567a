/*
 * Blows up a tanker once when an enemy or main vehicle hits it, playing shared sound, particles
 * and a darkened texture, then pushing every nearby Rigidbody and hurting nearby enemies by
 * distance. Start must run first so the explode sound object is found.
 */
using UnityEngine;

public class tankerScript : MonoBehaviour
{
	private bool canExplode = true;

	public GameObject meshObject;

	public GameObject explodeSound;

	public Texture blackTexture;

	public ParticleSystem explosionParticles;

	public ParticleSystem fireParticles;

	public float blowRadius;

	public float blowForce;

	public int damage;

	private void Start()
	{
		explodeSound = GameObject.FindGameObjectWithTag("explodeSound");
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "enemyVehicle" || collision.gameObject.tag == "mainVehicle")
		{
			// canExplode is cleared inside explode, so later collisions neither re-explode nor
			// bump opdrachtProgress again.
			if (this.canExplode)
			{
				this.explode();
				// Progress counts only when the stored opdrachtNr modulo 10 equals 3.
				if (PlayerPrefs.GetInt("opdrachtNr") % 10 == 3)
				{
					PlayerPrefs.SetInt("opdrachtProgress", PlayerPrefs.GetInt("opdrachtProgress") + 1);
				}
			}
		}
	}

	private void explode()
	{
		this.explodeSound.transform.position = base.transform.position;
		this.explodeSound.GetComponent<AudioSource>().Play();
		this.explosionParticles.Play();
		this.fireParticles.Play();
		this.meshObject.GetComponent<Renderer>().material.mainTexture = this.blackTexture;
		this.canExplode = false;
		base.GetComponent<driveTrafficVehicle>().exploded = true;
		Collider[] colliders = Physics.OverlapSphere(base.transform.position, this.blowRadius);
		foreach (Collider collider in colliders)
		{
			Rigidbody rb = collider.GetComponent<Rigidbody>();
			if (rb != null)
			{
				rb.AddExplosionForce(this.blowForce, base.transform.position, this.blowRadius, 3f);
				if (collider.transform.tag == "enemyVehicle")
				{
					float distance = Vector3.Distance(base.transform.position, collider.transform.position);
					// The int cast happens before doubling, so damage is always even: blowForce
					// 1000 at distance 2 gives 1000/1000 = 1, then 2.
					int blastDamage = (int)(this.blowForce / (distance * 500f)) * 2;
					// Damage is capped at damage, so very close enemies take at most that value.
					if (blastDamage > this.damage)
					{
						blastDamage = this.damage;
					}
					collider.GetComponent<enemyHealthManager>().getDamage(blastDamage);
					Debug.Log("damage by radius: " + blastDamage);
				}
			}
		}
	}
}
