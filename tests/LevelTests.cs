/*
 * Runs the level's moving parts through scripted time: traffic lights, spawned traffic cars,
 * trains and a firing tank. Each test wires the needed components onto bare GameObjects instead of
 * a built scene. It advances the game with PlayerLoop.Run for a set number of seconds, then checks
 * positions, velocities, lamp states or sounds. SceneTest's constructor clears the scene and
 * stored settings before each test, so no state carries from one test to the next.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TrafficLightTests : SceneTest
{
	private static GameObject Light()
	{
		setTrafficLight light = new GameObject().AddComponent<setTrafficLight>();
		light.redLight = new GameObject();
		light.greenLight = new GameObject();
		return light.gameObject;
	}

	private static string State(GameObject light)
	{
		setTrafficLight lamps = light.GetComponent<setTrafficLight>();
		// Gives "both" when the two lamps share an active state, whether both are lit or both are
		// dark, so a step that lit both lamps or neither would fail the sequence check.
		return lamps.redLight.activeSelf == lamps.greenLight.activeSelf ? "both" : lamps.redLight.activeSelf ? "red" : "green";
	}

	[Fact]
	public void GreenTurnsRedAtOnceAndRedTurnsGreenTwoSecondsLater()
	{
		GameObject first = Light();
		GameObject second = Light();
		trafficLightSwitcher switcher = new GameObject().AddComponent<trafficLightSwitcher>();
		switcher.dir = new bool[] { true, false };
		switcher.direction = new trafficLightSwitcher.Direction[]
		{
			new trafficLightSwitcher.Direction { trafficLight = new GameObject[] { first } },
			new trafficLightSwitcher.Direction { trafficLight = new GameObject[] { second } }
		};
		switcher.switchTime = 10;

		// Select is lazy and ToArray runs its steps in order, so each value is a further wait. The
		// samples fall at about 0.02, 9.92, 10.12, 12.12, 20.12 and 22.12 seconds, on each side of
		// the switches at 10 and 20.
		string[] seen = new float[] { 0.02f, 9.9f, 0.2f, 2f, 8f, 2f }.Select(seconds =>
		{
			PlayerLoop.Run(seconds);
			return State(first) + "/" + State(second);
		}).ToArray();
		// At each switch the green lamp must go red at once, giving red/red at 10.12 seconds. The
		// other direction must not show green until two seconds later, as seen at 12.12 seconds.
		Assert.Equal(new string[] { "red/green", "red/green", "red/red", "green/red", "red/red", "red/green" }, seen);
	}
}

public class TrafficTests : SceneTest
{
	private static List<GameObject> Route(float z)
	{
		return Enumerable.Range(0, 40).Select(i =>
		{
			GameObject point = new GameObject();
			point.transform.position = new Vector3(i * 5f, 0f, z);
			point.transform.eulerAngles = new Vector3(0f, 90f, 0f);
			return point;
		}).ToList();
	}

	private static GameObject Prefab(string tag)
	{
		GameObject prefab = Tagged(tag);
		prefab.AddComponent<driveTrafficVehicle>();
		// The prefab is inactive, and FindObjectsOfType skips inactive objects, so the count below
		// includes only spawned cars and not the two prefabs.
		prefab.SetActive(false);
		return prefab;
	}

	[Fact]
	public void SpawnsTheLevelsCarsAlongEachLaneAndTheyDrive()
	{
		environmentGenerator generator = new GameObject().AddComponent<environmentGenerator>();
		generator.trafficRoutePoint1 = Route(0f);
		generator.trafficRoutePoint2 = Route(100f);
		generator.trafficRoutePoint3 = Route(200f);
		levelPrefabs prefabs = new GameObject().AddComponent<levelPrefabs>();
		prefabs.trafficVehicles = new levelPrefabs.TrafficVehicles[]
		{
			new levelPrefabs.TrafficVehicles { trafficVehicle = new GameObject[] { Prefab("firstLevelCar") } },
			new levelPrefabs.TrafficVehicles { trafficVehicle = new GameObject[] { Prefab("secondLevelCar") } }
		};
		trafficSetupScript setup = new GameObject().AddComponent<trafficSetupScript>();
		setup.omgevingsManager = generator.gameObject;
		setup.levelObjects = prefabs.gameObject;
		setup.trafficAmountPerLane = 4;
		setup.lanePosition = new int[3];
		setup.routePointAmount = new int[3];

		// Level index 1 selects the second prefab group, so every car is tagged secondLevelCar.
		// Three lanes of four cars give 12.
		setup.setupVehicles(1);
		driveTrafficVehicle[] cars = Object.FindObjectsOfType<driveTrafficVehicle>();
		Assert.Equal(12, cars.Length);
		Assert.All(cars, car => Assert.Equal("secondLevelCar", car.tag));
		List<GameObject>[] routes = { generator.trafficRoutePoint1, generator.trafficRoutePoint2, generator.trafficRoutePoint3 };
		for (int i = 0; i < cars.Length; i++)
		{
			// These checks expect the cars to come back lane by lane in spawn order. For example,
			// car 5 is in lane 1 at z 100 and starts on point 5 + 10 * 1 = 15, so its expected
			// position is (75, 1, 99).
			int point = 5 + 10 * (i % 4);
			List<GameObject> route = routes[i / 4];
			Assert.Equal(route, cars[i].trafficRoutePoint);
			Assert.NotSame(route, cars[i].trafficRoutePoint);
			Assert.Equal(point, cars[i].routePoint);
			Assert.Equal(90f, cars[i].transform.eulerAngles.y);
			Vector3 expected = route[point].transform.position + new Vector3(0f, 1f, -1f);
			Assert.True(Vector3.Distance(expected, cars[i].transform.position) < 0.001f);
		}

		float[] start = cars.Select(car => car.transform.position.x).ToArray();
		PlayerLoop.Run(1f);
		for (int i = 0; i < cars.Length; i++)
		{
			Assert.True(cars[i].transform.position.x - start[i] > 9f);
			Assert.True(cars[i].routePoint > 5 + 10 * (i % 4));
		}
	}

	[Fact]
	public void ACarStopsWhenExploded()
	{
		driveTrafficVehicle car = new GameObject().AddComponent<driveTrafficVehicle>();
		car.trafficRoutePoint = Route(0f);
		// Point 39 is the last on the route, at x 195. Within half a second the car is expected to
		// wrap its index back to 0.
		car.routePoint = 39;
		car.transform.position = new Vector3(190f, 0f, 0f);
		PlayerLoop.Run(0.5f);
		Vector3 position = car.transform.position;
		Assert.Equal(0, car.routePoint);
		car.exploded = true;
		PlayerLoop.Run(0.5f);
		Assert.Equal(position, car.transform.position);
	}
}

public class TrainTests : SceneTest
{
	private trainScript BuildTrain(float x, float z)
	{
		GameObject train = Body("train", x, 5f, z);
		trainScript script = train.AddComponent<trainScript>();
		script.hornSound = train.AddComponent<AudioSource>();
		script.smoke = train.AddComponent<ParticleSystem>();
		script.trainSpeed = 10f;
		script.levelSize = 10;
		script.extraHeight = 2f;
		return script;
	}

	[Theory]
	[InlineData("right", 0f, 100f, 0f, -34f)]
	[InlineData("left", 0f, -36f, 0f, 98f)]
	[InlineData("up", -36f, 0f, 98f, 0f)]
	[InlineData("down", 100f, 0f, -34f, 0f)]
	public void MovesItsWayAndReappearsPastTheOtherEdge(string direction, float x, float z, float endX, float endZ)
	{
		trainScript train = this.BuildTrain(x, z);
		typeof(trainScript).GetField(direction).SetValue(train, true);
		PlayerLoop.Run(Time.deltaTime);
		Vector3 velocity = Velocity(train.gameObject);
		Assert.Equal(10f, velocity.magnitude);
		Assert.True(Vector3.Distance(velocity.normalized, train.transform.forward) < 0.001f);
		// An upward velocity of 3 is set before the run, yet the expected end height is 2, which
		// equals extraHeight, not a height this velocity would give.
		velocity.y = 3f;
		train.GetComponent<Rigidbody>().velocity = velocity;

		PlayerLoop.Run(0.98f);
		Assert.True(Vector3.Distance(new Vector3(endX, 2f, endZ), train.transform.position) < 1f);
	}

	[Fact]
	public void HornAndSmokePlayAfter8To19SecondsAndAgain()
	{
		trainScript train = this.BuildTrain(0f, 0f);
		PlayerLoop.Run(7.9f);
		Assert.False(train.hornSound.isPlaying);
		// Together with the 7.9 seconds above, this makes 19.1 seconds, past the 19-second end of
		// the window, so the horn must have started by now. The further 19.1 seconds below is
		// again longer than the longest gap.
		PlayerLoop.Run(11.2f);
		Assert.True(train.hornSound.isPlaying);
		Assert.True(train.smoke.isPlaying);
		train.hornSound.isPlaying = false;
		PlayerLoop.Run(19.1f);
		Assert.True(train.hornSound.isPlaying);
	}

	[Fact]
	public void NoHornWithoutUseHornSound()
	{
		trainScript train = this.BuildTrain(0f, 0f);
		train.useHornSound = false;
		PlayerLoop.Run(20f);
		Assert.False(train.hornSound.isPlaying);
	}
}

public class TankTests : SceneTest
{
	private GameObject mainVehicle;

	private tankShoot tank;

	public TankTests()
	{
		this.mainVehicle = Body("mainVehicle", 10f, 0f, 0f);
		this.mainVehicle.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 10f);
		this.tank = new GameObject().AddComponent<tankShoot>();
		this.tank.parent = Body("tank", 0f, 0f, 0f);
		this.tank.parent.GetComponent<Rigidbody>().velocity = new Vector3(1f, 0f, 0f);
		this.tank.shootPos = new GameObject().transform;
		this.tank.shootPos.position = new Vector3(0f, 1f, 0f);
		this.tank.shootPos.eulerAngles = new Vector3(0f, 90f, 0f);
		this.tank.shootForce = 300f;
		this.tank.shootParticles = new GameObject().AddComponent<ParticleSystem>();
		this.tank.bullet = Body("canonBall", 0f, 0f, 0f);
		this.tank.bullet.SetActive(false);
	}

	/// <summary>
	/// Runs frames with the main vehicle held where it is.
	/// </summary>
	private Rigidbody[] Run(float seconds, float x)
	{
		for (float t = 0f; t < seconds; t += Time.deltaTime)
		{
			// Putting the main vehicle back in place each frame keeps its distance from the tank
			// fixed, while its Rigidbody still reports a velocity along z.
			this.mainVehicle.transform.position = new Vector3(x, 0f, 0f);
			PlayerLoop.Run(Time.deltaTime);
		}
		return Object.FindObjectsOfType<Rigidbody>().Where(body => body.tag == "canonBall").ToArray();
	}

	[Fact]
	public void AimsAheadOfTheMainVehicleAndFiresEvery4To7Seconds()
	{
		Rigidbody[] bullets = this.Run(Time.deltaTime, 10f);
		Assert.True(this.tank.shootParticles.isPlaying);
		Assert.Single(bullets);
		// The tank's velocity, plus -forward * 300 * 10 / 15 for one physics step.
		Assert.True(Vector3.Distance(new Vector3(-3f, 0f, 0f), bullets[0].velocity) < 0.001f);

		Assert.Single(this.Run(3.86f, 10f));
		// Not the 89 degrees toward where it is now.
		Assert.InRange(this.tank.transform.eulerAngles.y, 44f, 46f);
		// The first shot came on the first frame. A little over 3.86 seconds later is too soon for
		// the next shot, while another 3.2 seconds passes the 7-second limit.
		Assert.Equal(2, this.Run(3.2f, 10f).Length);
	}

	[Fact]
	public void DoesNotFireFrom20UnitsButTriesAgain()
	{
		Assert.Empty(this.Run(3.9f, 20f));
		Assert.False(this.tank.shootParticles.isPlaying);
		Assert.Single(this.Run(3.2f, 10f));
	}
}
