/*
 * Removes any spawned coin_a, coin_b or coin_c copy that collides with this object and leaves a
 * game_splash instance at the impact point.
 */
using System;
using UnityEngine;

[Serializable]
public class colliders_destroy_stones_planes : MonoBehaviour
{
    public GameObject game_splash;

    public colliders_destroy_stones_planes()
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
        // Every other collision, including stones or planes, has no effect; the match needs the
        // exact (Clone) name Unity gives instantiated copies.
        if (collisions_are.gameObject.name == "coin_a(Clone)" || collisions_are.gameObject.name == "coin_b(Clone)" || collisions_are.gameObject.name == "coin_c(Clone)")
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
