using UnityEngine;

public class copSettings : MonoBehaviour
{
	/// <summary>
	/// The cop skids to a stop on the oil.
	/// </summary>
	public void oilTriggered()
	{
		base.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
}
