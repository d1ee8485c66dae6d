/*
 * When this object hits a spawned airplane_a copy, it destroys that plane and spawns the
 * game_splash prefab where they touched.
 */
using System;
using UnityEngine;

[Serializable]
public class bullet_destroy_plane_and_add_scores : MonoBehaviour
{
    public GameObject game_splash;

    public bullet_destroy_plane_and_add_scores()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collisions_are)
    {
        // Unity adds a (Clone) suffix to the names of instantiated copies, so only spawned
        // airplanes match, not ones placed in the scene.
        if (collisions_are.gameObject.name == "airplane_a(Clone)")
        {
            ContactPoint contacts_point;
            Vector3 vector3_point;
            contacts_point = collisions_are.contacts[0];
            vector3_point = contacts_point.point;
            Destroy(collisions_are.gameObject);
            Instantiate(game_splash, vector3_point, transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
