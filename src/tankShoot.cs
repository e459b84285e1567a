/*
 * Aims this object at a point ahead of the vehicle tagged "mainVehicle" and fires bullets on a
 * random timer; Start finds the target and starts the self-rescheduling shoot loop.
 */
using UnityEngine;

public class tankShoot : MonoBehaviour {

	public GameObject 	parent;

	public Transform 	mainCar;
	public GameObject 	bullet;
	public float 		shootForce;
	public Transform	shootPos;
	public float		factorForward = 1f;
	public ParticleSystem shootParticles;

	private Vector3 	lookTarget;

	// Use this for initialization
	void Start () 
	{
		mainCar = GameObject.FindGameObjectWithTag("mainVehicle").transform;
		shoot();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 velocity = mainCar.GetComponent<Rigidbody>().velocity;

		// Eases toward the vehicle's position plus velocity times factorForward, at height 1.
		lookTarget = Vector3.Lerp(lookTarget, new Vector3(mainCar.position.x + velocity.x*factorForward, 1, mainCar.position.z + velocity.z*factorForward),Time.deltaTime*2);

		transform.LookAt(lookTarget);
	}

	void shoot()
	{
		float distance = Vector3.Distance(mainCar.position, transform.position);
		// Fires only within 20 units.
		if(distance < 20)
		{
			shootParticles.Play();

			GameObject projectile = Instantiate(bullet, shootPos.position, shootPos.rotation);
			projectile.GetComponent<Rigidbody>().velocity = parent.GetComponent<Rigidbody>().velocity;
			// Force grows with distance: at 15 units it equals shootForce.
			projectile.GetComponent<Rigidbody>().AddForce(-projectile.transform.forward * shootForce * distance/15);
		}

		// Integer Range excludes 8, so each delay is 4 to 7 seconds, rescheduled even when out of
		// range.
		Invoke("shoot",Random.Range(4,8));
	}
}
