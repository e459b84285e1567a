using UnityEngine;
using Xunit;

// The stand-in keeps its scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty scene with no stored player settings.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Application.LoadLevel("testScene");
		PlayerPrefs.DeleteAll();
	}

	protected static GameObject Tagged(string tag)
	{
		GameObject gameObject = new GameObject();
		gameObject.tag = tag;
		return gameObject;
	}

	/// <summary>
	/// A tagged object with a Rigidbody and a Collider.
	/// </summary>
	protected static GameObject Body(string tag, float x, float y, float z)
	{
		GameObject gameObject = Tagged(tag);
		gameObject.transform.position = new Vector3(x, y, z);
		gameObject.AddComponent<Rigidbody>();
		gameObject.AddComponent<Collider>();
		return gameObject;
	}

	protected static AudioSource Sound(string tag)
	{
		return Tagged(tag).AddComponent<AudioSource>();
	}

	protected static Vector3 Velocity(GameObject gameObject)
	{
		return gameObject.GetComponent<Rigidbody>().velocity;
	}
}
