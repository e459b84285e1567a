/*
 * Drives a train along one world axis at a constant speed and wraps it around past the level edge.
 * It also sounds the horn and puffs smoke at random intervals. setupTrain locks the body to the
 * direction flags. FixedUpdate then sets the velocity each physics step and teleports the train
 * back to the far side once it leaves the range -40 to levelSize*6.4+40.
 */
using System;
using UnityEngine;

public class trainScript : MonoBehaviour
{
	public AudioSource hornSound;

	public ParticleSystem smoke;

	public float trainSpeed;

	public int levelSize;

	public bool up;

	public bool right;

	public bool left;

	public bool down;

	public float extraHeight;

	public int hornFrequencyMin = 8;

	public int hornFrequencyMax = 20;

	public bool useHornSound = true;

	private void Start()
	{
		this.setupTrain();
		if (this.useHornSound)
		{
			// Random.Range with ints excludes the maximum, so the defaults give a whole-second
			// delay of 8 to 19.
			base.Invoke("randomHorn", UnityEngine.Random.Range(this.hornFrequencyMin, this.hornFrequencyMax));
		}
	}

	private void randomHorn()
	{
		this.hornSound.Play();
		this.smoke.Play();
		// Each horn schedules the next, so clearing useHornSound ends the chain after the pending
		// call.
		if (this.useHornSound)
		{
			base.Invoke("randomHorn", UnityEngine.Random.Range(this.hornFrequencyMin, this.hornFrequencyMax));
		}
	}

	private void FixedUpdate()
	{
		// If several flags are set, velocity follows the order up, down, left, right. The wrap
		// checks below use the order left, right, up, down.
		if (this.up)
		{
			base.GetComponent<Rigidbody>().velocity = new Vector3(-this.trainSpeed, 0f, 0f);
		}
		else if (this.down)
		{
			base.GetComponent<Rigidbody>().velocity = new Vector3(this.trainSpeed, 0f, 0f);
		}
		else if (this.left)
		{
			base.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, -this.trainSpeed);
		}
		else if (this.right)
		{
			base.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, this.trainSpeed);
		}
		if (this.left)
		{
			if (base.gameObject.transform.position.z < -40f)
			{
				// With levelSize 10 the far edge is 10*6.4+40 = 104, so a train going left past z
				// -40 reappears at z 104.
				base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y, this.levelSize * 6.4f + 40f);
			}
		}
		else if (this.right)
		{
			if (base.gameObject.transform.position.z > this.levelSize * 6.4f + 40f)
			{
				base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, base.gameObject.transform.position.y, -40f);
			}
		}
		else if (this.up)
		{
			if (base.gameObject.transform.position.x < -40f)
			{
				base.gameObject.transform.position = new Vector3(this.levelSize * 6.4f + 40f, base.gameObject.transform.position.y, base.gameObject.transform.position.z);
			}
		}
		else if (this.down && base.gameObject.transform.position.x > this.levelSize * 6.4f + 40f)
		{
			base.gameObject.transform.position = new Vector3(-40f, base.gameObject.transform.position.y, base.gameObject.transform.position.z);
		}
	}

	public void setupTrain()
	{
		// Freezing Y position and all rotation keeps collisions from lifting or spinning the train
		// off its axis.
		base.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ);
		base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, this.extraHeight, base.gameObject.transform.position.z);
		if (this.up)
		{
			// The yaw matches the velocity set in FixedUpdate: -90 faces -x for up and 180 faces
			// -z for left.
			base.transform.eulerAngles = new Vector3(0f, -90f, 0f);
		}
		else if (this.down)
		{
			base.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		}
		else if (this.left)
		{
			base.transform.eulerAngles = new Vector3(0f, 180f, 0f);
		}
		else if (this.right)
		{
			base.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
	}
}
