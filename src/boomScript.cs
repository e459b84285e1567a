/*
 * On any collision, the attached object explodes. It pushes every rigidbody inside radius with an
 * explosion force, with tag filters chosen by cantSelf. When cantSelf is off, it also damages
 * mainVehicle objects in inverse proportion to their distance. It then detaches and plays its
 * particle system, moves the shared explosion sound to this spot and plays it, and destroys its
 * own GameObject.
 */
using UnityEngine;

public class boomScript : MonoBehaviour
{
    public ParticleSystem ps;
    public bool cantSelf;
    bool canDestroy;
    public GameObject explodeSound;
    public float radius = 5f;
    public float power = 10f;

    public boomScript()
    {
    }

    void Start()
    {
        // Every instance shares one tagged sound object. If none exists, OnCollisionEnter throws
        // when it moves the sound.
        explodeSound = GameObject.FindGameObjectWithTag("explodeSound");
    }

    void OnCollisionEnter(Collision other)
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
        foreach (Collider hit in colliders)
        {
            Rigidbody rb = hit.GetComponent<Rigidbody>();

            if (rb != null)
            {
                // With cantSelf set, mainVehicle and canonBall are spared. Otherwise canonBall and
                // person are spared and mainVehicle also takes damage.
                if (cantSelf)
                {
                    if (hit.transform.tag != "mainVehicle" && hit.transform.tag != "canonBall")
                    {
                        // The upwards modifier of 3 makes the push lift its targets as well as
                        // push them away.
                        rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
                    }
                }
                else
                {
                    if (hit.transform.tag != "canonBall" && hit.transform.tag != "person")
                    {
                        rb.AddExplosionForce(power, explosionPos, radius, 3.0F);
                        if (hit.transform.tag == "mainVehicle")
                        {
                            float distance = Vector3.Distance(base.gameObject.transform.position, hit.transform.position);
                            // Damage is power / (distance * 500). For example, power 10 at
                            // distance 2 gives 10 / 1000 = 0.01. The hit object must carry
                            // mainHealthManager.
                            hit.GetComponent<mainHealthManager>().doDamage(power / (distance * 500), false, null);
                        }
                    }
                }
            }
        }

        // The effect plays at a fixed height of 1, under the explosion's x and z.
        ps.transform.position = new Vector3(transform.position.x, 1, transform.position.z);
        // Unparenting keeps the particle system alive after the Destroy below removes this object
        // and its children.
        ps.transform.parent = null;
        ps.Play();

        explodeSound.transform.position = base.gameObject.transform.position;
        explodeSound.GetComponent<AudioSource>().Play();

        Destroy(transform.gameObject);
    }
}
