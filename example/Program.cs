// Hosts the scripts as the engine would, on the stand-in in stubs/: the age prompt, then one small
// level run for 12 seconds. Usage: dotnet run --project example -- AGE
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

GameObject Make(string tag, float x, float z)
{
	GameObject gameObject = new GameObject();
	gameObject.tag = tag;
	gameObject.transform.position = new Vector3(x, 0f, z);
	return gameObject;
}

// The age prompt scene.
Slider slider = new GameObject().AddComponent<Slider>();
// The age comes from the first argument, or 0 when there is none. float.Parse throws on text that
// is not a number.
slider.value = args.Length > 0 ? float.Parse(args[0]) : 0f;
GameObject ageText = new GameObject();
ageText.AddComponent<Text>();
GetAgeScript prompt = ageText.AddComponent<GetAgeScript>();
prompt.sliderObject = slider;
prompt.btnError = new GameObject();
prompt.btnNormal = new GameObject();
LoadSceneToMain loader = new GameObject().AddComponent<LoadSceneToMain>();
loader.sliderObject = slider;
loader.gameNameObj = new GameObject();
// Runs one frame, so every behaviour has had its Start and one Update before the text and the
// button state are read below.
PlayerLoop.Run(Time.deltaTime);
Console.WriteLine("Age prompt shows " + ageText.GetComponent<Text>().text + ", " + (prompt.btnNormal.activeSelf ? "normal" : "error") + " button active");
if (!prompt.btnNormal.activeSelf)
{
	Console.WriteLine("No age given: the error button is shown and no scene is loaded.");
	return;
}
loader.confirmButton();
Console.WriteLine("Loaded " + Application.loadedLevelName + ", stored age " + PlayerPrefs.GetInt("playerAge"));

// A crossing: two directions with a traffic light each.
setTrafficLight[] lights = new setTrafficLight[2];
trafficLightSwitcher crossing = new GameObject().AddComponent<trafficLightSwitcher>();
// One entry a direction, in step with the two Direction entries filled in below.
crossing.dir = new bool[] { true, false };
crossing.direction = new trafficLightSwitcher.Direction[2];
crossing.switchTime = 7;
for (int i = 0; i < 2; i++)
{
	lights[i] = new GameObject().AddComponent<setTrafficLight>();
	lights[i].redLight = new GameObject();
	lights[i].greenLight = new GameObject();
	// Each direction's trafficLight array holds only the object of its own setTrafficLight.
	crossing.direction[i] = new trafficLightSwitcher.Direction { trafficLight = new GameObject[] { lights[i].gameObject } };
}

// Traffic: three square routes of 8 points, each point facing the next, and one car prefab.
// Two cars a lane start at points 2 and 6.
environmentGenerator generator = new GameObject().AddComponent<environmentGenerator>();
// Eight points around the edge of a 30-unit square. Lane n is shifted 40n along x and every lane
// 40 along z, so the squares never overlap; for example, lane 2's first point is at (80, 0, 40).
float[,] corners = { { 0, 0 }, { 15, 0 }, { 30, 0 }, { 30, 15 }, { 30, 30 }, { 15, 30 }, { 0, 30 }, { 0, 15 } };
List<GameObject>[] routes = { generator.trafficRoutePoint1, generator.trafficRoutePoint2, generator.trafficRoutePoint3 };
for (int lane = 0; lane < 3; lane++)
{
	List<GameObject> route = routes[lane];
	for (int i = 0; i < 8; i++)
	{
		route.Add(Make("Untagged", corners[i, 0] + 40f * lane, corners[i, 1] + 40f));
	}
	for (int i = 0; i < 8; i++)
	{
		// The modulo makes the last point face the first. For example, point 0 at (0, 40) looks
		// toward (15, 40), straight along +x, which gives a yaw of 90.
		route[i].transform.LookAt(route[(i + 1) % 8].transform.position);
	}
}
GameObject carPrefab = Make("vehicle", 0f, 0f);
// At 7 units a second and 0.02 s a frame, a car moves 0.14 units a frame.
carPrefab.AddComponent<driveTrafficVehicle>().speed = 7f;
carPrefab.SetActive(false);
levelPrefabs prefabs = new GameObject().AddComponent<levelPrefabs>();
// A single entry, which the index 0 passed to setupVehicles below refers to.
prefabs.trafficVehicles = new levelPrefabs.TrafficVehicles[] { new levelPrefabs.TrafficVehicles { trafficVehicle = new GameObject[] { carPrefab } } };
trafficSetupScript traffic = new GameObject().AddComponent<trafficSetupScript>();
traffic.omgevingsManager = generator.gameObject;
traffic.levelObjects = prefabs.gameObject;
traffic.trafficAmountPerLane = 2;
// One slot a lane for each of the three routes.
traffic.lanePosition = new int[3];
traffic.routePointAmount = new int[3];
traffic.setupVehicles(0);

// A train, running right along z.
trainScript train = Make("train", -20f, 0f).AddComponent<trainScript>();
train.gameObject.AddComponent<Rigidbody>();
train.hornSound = train.gameObject.AddComponent<AudioSource>();
train.smoke = train.gameObject.AddComponent<ParticleSystem>();
train.trainSpeed = 20f;
train.levelSize = 5;
train.right = true;

// The main vehicle and a tank 6 units away, its barrel's back toward it.
GameObject mainVehicle = Make("mainVehicle", 0f, 0f);
mainVehicle.AddComponent<Rigidbody>();
mainVehicle.AddComponent<Collider>();
mainHealthManager health = mainVehicle.AddComponent<mainHealthManager>();
Make("explodeSound", 0f, 0f).AddComponent<AudioSource>();
GameObject bullet = Make("canonBall", 0f, 0f);
bullet.AddComponent<Rigidbody>();
bullet.AddComponent<boomScript>().ps = new GameObject().AddComponent<ParticleSystem>();
// FindGameObjectWithTag skips inactive objects, so the frame loop below finds only shells fired
// from this template, never the template itself.
bullet.SetActive(false);
tankShoot tank = Make("tank", 6f, 0f).AddComponent<tankShoot>();
tank.parent = tank.gameObject;
tank.gameObject.AddComponent<Rigidbody>();
tank.shootPos = Make("Untagged", 5f, 0f).transform;
// A yaw of 90 makes the forward vector (sin 90, 0, cos 90) = (1, 0, 0), pointing along +x, away
// from the main vehicle at the origin.
tank.shootPos.eulerAngles = new Vector3(0f, 90f, 0f);
tank.shootForce = 1000f;
tank.shootParticles = new GameObject().AddComponent<ParticleSystem>();
tank.bullet = bullet;

// 12 seconds, sending a fired shell OnCollisionEnter when it reaches the main vehicle.
for (int frame = 0; frame < 600; frame++)
{
	PlayerLoop.Run(Time.deltaTime);
	GameObject shell = GameObject.FindGameObjectWithTag("canonBall");
	if (shell != null && Vector3.Distance(shell.transform.position, mainVehicle.transform.position) < 1f)
	{
		Console.WriteLine("Shell hits the main vehicle at " + Time.time.ToString("F2") + " s");
		shell.SendMessage("OnCollisionEnter", new Collision { gameObject = mainVehicle });
	}
}

// A lamp reads red when its red object is active, and green otherwise.
Console.WriteLine("Lamps: " + string.Join(", ", lights.Select(light => light.redLight.activeSelf ? "red" : "green")));
// Only components on active objects are returned, so the inactive car prefab is left out.
foreach (driveTrafficVehicle car in UnityEngine.Object.FindObjectsOfType<driveTrafficVehicle>())
{
	Console.WriteLine("Car at " + car.transform.position + ", heading for route point " + car.routePoint);
}
Console.WriteLine("Train at " + train.transform.position);
Console.WriteLine("Main vehicle health " + health.health);
