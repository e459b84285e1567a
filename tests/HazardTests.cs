using System.Linq;
using UnityEngine;
using Xunit;

public class CannonballTests : SceneTest
{
	private AudioSource explodeSound;

	private GameObject mainVehicle;

	private GameObject car;

	private GameObject person;

	private GameObject far;

	private boomScript ball;

	public CannonballTests()
	{
		this.explodeSound = Sound("explodeSound");
		// From the ball at (0, 1, 0), the main vehicle is 2 units away along +x, the car 3 along
		// +z, the person about 1.41 off, and the far vehicle 6 along +z.
		this.mainVehicle = Body("mainVehicle", 2f, 1f, 0f);
		this.mainVehicle.AddComponent<mainHealthManager>();
		this.car = Body("vehicle", 0f, 1f, 3f);
		this.person = Body("person", 1f, 1f, 1f);
		this.far = Body("vehicle", 0f, 1f, 6f);
		this.ball = Body("canonBall", 0f, 1f, 0f).AddComponent<boomScript>();
		this.ball.ps = new GameObject().AddComponent<ParticleSystem>();
		PlayerLoop.Run(Time.deltaTime);
	}

	private void Hit()
	{
		// The contact goes to the car, yet the assertions show the blast is centred on the ball.
		this.ball.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = this.car });
	}

	[Fact]
	public void BlastPushesDamagesAndDestroysTheBall()
	{
		this.Hit();
		Assert.True(Velocity(this.mainVehicle).x > 0f);
		Assert.True(Velocity(this.car).z > 0f);
		// The person is the nearest body, yet it is not pushed, so the push depends on the tag and
		// not only on distance.
		Assert.Equal(Vector3.zero, Velocity(this.person));
		// Being pushed at 3 units but not at 6 bounds the blast reach between those two distances.
		Assert.Equal(Vector3.zero, Velocity(this.far));
		// 10 / (2 * 500)
		Assert.Equal(99.99f, this.mainVehicle.GetComponent<mainHealthManager>().health, 4);
		Assert.True(this.ball.ps.isPlaying);
		// The particles and the explosion sound are both moved to the ball's position before they
		// play.
		Assert.Equal(new Vector3(0f, 1f, 0f), this.ball.ps.transform.position);
		Assert.True(this.explodeSound.isPlaying);
		Assert.Equal(new Vector3(0f, 1f, 0f), this.explodeSound.transform.position);
		// The ball is destroyed, so FindObjectsOfType no longer lists it.
		Assert.Empty(Object.FindObjectsOfType<boomScript>());
	}

	[Fact]
	public void CantSelfSparesTheMainVehicle()
	{
		// With cantSelf set, the main vehicle is neither pushed nor damaged, while the car is
		// still pushed.
		this.ball.cantSelf = true;
		this.Hit();
		Assert.Equal(Vector3.zero, Velocity(this.mainVehicle));
		Assert.Equal(100f, this.mainVehicle.GetComponent<mainHealthManager>().health);
		Assert.True(Velocity(this.car).z > 0f);
	}
}

public class TankerTests : SceneTest
{
	private tankerScript tanker;

	private GameObject near;

	private GameObject further;

	private GameObject outside;

	public TankerTests()
	{
		Sound("explodeSound");
		this.tanker = Body("vehicle", 0f, 0f, 0f).AddComponent<tankerScript>();
		this.tanker.meshObject = new GameObject();
		this.tanker.meshObject.AddComponent<Renderer>();
		this.tanker.blackTexture = new Texture();
		this.tanker.explosionParticles = new GameObject().AddComponent<ParticleSystem>();
		this.tanker.fireParticles = new GameObject().AddComponent<ParticleSystem>();
		// With a radius of 10, enemies at 2 and 4 units fall inside it and the one at 11 falls
		// outside.
		this.tanker.blowRadius = 10f;
		this.tanker.blowForce = 10000f;
		this.tanker.damage = 15;
		driveTrafficVehicle drive = this.tanker.gameObject.AddComponent<driveTrafficVehicle>();
		// driveTrafficVehicle.FixedUpdate indexes its route list every frame, so the list needs
		// one point before the fixture's frame runs or that indexing throws.
		drive.trafficRoutePoint.Add(new GameObject());
		this.near = this.Enemy(2f);
		this.further = this.Enemy(4f);
		this.outside = this.Enemy(11f);
		PlayerLoop.Run(Time.deltaTime);
	}

	private GameObject Enemy(float x)
	{
		GameObject enemy = Body("enemyVehicle", x, 0f, 0f);
		enemy.AddComponent<enemyHealthManager>();
		return enemy;
	}

	private void Hit(string tag)
	{
		this.tanker.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged(tag) });
	}

	private int[] Health()
	{
		return new GameObject[] { this.near, this.further, this.outside }.Select(enemy => enemy.GetComponent<enemyHealthManager>().health).ToArray();
	}

	[Fact]
	public void FirstHitExplodesOnce()
	{
		PlayerPrefs.SetInt("opdrachtNr", 13);
		this.Hit("mainVehicle");
		Assert.True(GameObject.FindGameObjectWithTag("explodeSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(this.tanker.explosionParticles.isPlaying);
		Assert.True(this.tanker.fireParticles.isPlaying);
		// After the blast, the mesh shows the black texture.
		Assert.Same(this.tanker.blackTexture, this.tanker.meshObject.GetComponent<Renderer>().material.mainTexture);
		// The explosion sets exploded on the driver, which makes its FixedUpdate return early from
		// then on.
		Assert.True(this.tanker.GetComponent<driveTrafficVehicle>().exploded);
		Assert.True(Velocity(this.near).x > 0f);
		Assert.Equal(Vector3.zero, Velocity(this.outside));
		// 20 capped at 15, then (int)(10000 / 2000) * 2.
		Assert.Equal(new int[] { 85, 90, 100 }, this.Health());
		Assert.Equal(1, PlayerPrefs.GetInt("opdrachtProgress"));

		// A second hit changes neither health nor progress, so the tanker explodes only once.
		this.Hit("enemyVehicle");
		Assert.Equal(new int[] { 85, 90, 100 }, this.Health());
		Assert.Equal(1, PlayerPrefs.GetInt("opdrachtProgress"));
	}

	[Fact]
	public void OtherTagsDoNothingAndOtherMissionsDoNotCount()
	{
		PlayerPrefs.SetInt("opdrachtNr", 14);
		// A hit from a vehicle-tagged object leaves the tanker intact, while an enemyVehicle hit
		// sets it off. Under mission 14, progress stays at 0.
		this.Hit("vehicle");
		Assert.False(this.tanker.GetComponent<driveTrafficVehicle>().exploded);
		this.Hit("enemyVehicle");
		Assert.True(this.tanker.GetComponent<driveTrafficVehicle>().exploded);
		Assert.Equal(0, PlayerPrefs.GetInt("opdrachtProgress"));
	}
}

public class TunnelExplosionTests : SceneTest
{
	private AudioSource explodeSound;

	private tunnelExplosion tunnel;

	private GameObject mainVehicle;

	private GameObject far;

	public TunnelExplosionTests()
	{
		this.explodeSound = Sound("explodeSound");
		this.tunnel = new GameObject().AddComponent<tunnelExplosion>();
		this.tunnel.explosionPosition = new GameObject();
		this.tunnel.explosion = new GameObject().AddComponent<ParticleSystem>();
		this.mainVehicle = Body("mainVehicle", 1f, 0f, 0f);
		this.far = Body("vehicle", 0f, 0f, 6f);
		PlayerLoop.Run(Time.deltaTime);
	}

	[Fact]
	public void MainVehicleSetsOffTheMainExplosion()
	{
		this.tunnel.mainExplosion = true;
		this.tunnel.gameObject.SendMessage("OnTriggerEnter", this.mainVehicle.GetComponent<Collider>());
		Assert.True(Velocity(this.mainVehicle).x > 0f);
		Assert.Equal(Vector3.zero, Velocity(this.far));
		Assert.True(this.tunnel.explosion.isPlaying);
		Assert.True(this.explodeSound.isPlaying);
	}

	[Fact]
	public void OtherTriggersOnlyPushAndOtherTagsDoNothing()
	{
		// With mainExplosion left unset, a trigger from a vehicle-tagged object pushes nothing. A
		// trigger from the main vehicle only pushes it, with no particles and no sound.
		this.tunnel.gameObject.SendMessage("OnTriggerEnter", this.far.GetComponent<Collider>());
		Assert.Equal(Vector3.zero, Velocity(this.mainVehicle));
		this.tunnel.gameObject.SendMessage("OnTriggerEnter", this.mainVehicle.GetComponent<Collider>());
		Assert.True(Velocity(this.mainVehicle).x > 0f);
		Assert.False(this.tunnel.explosion.isPlaying);
		Assert.False(this.explodeSound.isPlaying);
	}
}

public class PlantTests : SceneTest
{
	[Fact]
	public void PlantPopsScoresForTheMainVehicleAndComesBack()
	{
		eventManager events = Tagged("eventManager").AddComponent<eventManager>();
		AudioSource pop = Sound("vegPop");
		vegCollider plant = new GameObject().AddComponent<vegCollider>();
		plant.veg = new GameObject();
		plant.vegParticles = new GameObject().AddComponent<ParticleSystem>();
		Collider mainVehicle = Body("mainVehicle", 3f, 0f, 0f).GetComponent<Collider>();
		Collider car = Body("vehicle", 5f, 0f, 0f).GetComponent<Collider>();
		PlayerLoop.Run(Time.deltaTime);

		// A main-vehicle trigger hides the plant, plays its particles, moves the pop sound to the
		// vehicle at (3, 0, 0) and scores 1.
		plant.gameObject.SendMessage("OnTriggerEnter", mainVehicle);
		Assert.False(plant.veg.activeSelf);
		Assert.True(plant.vegParticles.isPlaying);
		Assert.True(pop.isPlaying);
		Assert.Equal(new Vector3(3f, 0f, 0f), pop.transform.position);
		Assert.Equal(1, events.score);

		// While the plant is hidden, a car trigger changes nothing: the pop sound stays at (3, 0,
		// 0).
		plant.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.Equal(new Vector3(3f, 0f, 0f), pop.transform.position);
		// Math.Round(5.1 / 0.02) gives 255 frames, which is enough time for the hidden plant to
		// come back.
		PlayerLoop.Run(5.1f);
		Assert.True(plant.veg.activeSelf);
		// Once the plant is back, a car also hides it and moves the pop sound to itself at (5, 0,
		// 0), but the score stays at 1, since only the main vehicle scores.
		plant.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.False(plant.veg.activeSelf);
		Assert.Equal(new Vector3(5f, 0f, 0f), pop.transform.position);
		Assert.Equal(1, events.score);
	}
}

public class HydrantTests : SceneTest
{
	private waterPointTrigger hydrant;

	public HydrantTests()
	{
		this.hydrant = new GameObject().AddComponent<waterPointTrigger>();
		this.hydrant.waterParticles = new GameObject().AddComponent<ParticleSystem>();
	}

	private void Enter(GameObject vehicle)
	{
		this.hydrant.gameObject.SendMessage("OnTriggerEnter", vehicle.GetComponent<Collider>());
	}

	[Fact]
	public void CopsSkidEveryTimeAndTheWaterCountsOnce()
	{
		GameObject cop = Body("enemyVehicle", 0f, 0f, 0f);
		cop.AddComponent<copSettings>();
		for (int i = 0; i < 2; i++)
		{
			// Each pass gives the cop a fresh velocity, so the zero that follows shows that every
			// entry stops it, not just the first.
			cop.GetComponent<Rigidbody>().velocity = new Vector3(5f, 0f, 0f);
			this.Enter(cop);
			Assert.Equal(Vector3.zero, Velocity(cop));
		}
		// Cops stop on the water but never start the water particles.
		Assert.False(this.hydrant.waterParticles.isPlaying);

		PlayerPrefs.SetInt("opdrachtNr", 18);
		// Under mission 18, the main vehicle's entry starts the water and counts 1. The vehicle's
		// entry that follows adds nothing, so the water counts once.
		this.Enter(Body("mainVehicle", 0f, 0f, 0f));
		Assert.True(this.hydrant.waterParticles.isPlaying);
		this.Enter(Body("vehicle", 0f, 0f, 0f));
		Assert.Equal(1, PlayerPrefs.GetInt("opdrachtProgress"));
	}

	[Fact]
	public void OtherMissionsDoNotCount()
	{
		PlayerPrefs.SetInt("opdrachtNr", 17);
		// Any vehicle can start the water, but under mission 17 no progress is recorded.
		this.Enter(Body("vehicle", 0f, 0f, 0f));
		Assert.True(this.hydrant.waterParticles.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("opdrachtProgress"));
	}
}
