/*
 * On collision with any of six spawned stone variants, destroys the stone and spawns game_splash
 * at the first contact point, using this object's rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class colliders_coin_destroy_all : MonoBehaviour
{
    public GameObject game_splash;

    public colliders_coin_destroy_all()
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
        // The names must match exactly, so a renamed prefab or a stone placed directly in the
        // scene, which lacks the (Clone) suffix, is ignored.
        if (collisions_are.gameObject.name == "stone 3(Clone)" || collisions_are.gameObject.name == "stone 4(Clone)" || collisions_are.gameObject.name == "stone 5(Clone)" || collisions_are.gameObject.name == "stone(Clone)" || collisions_are.gameObject.name == "stone 1(Clone)" || collisions_are.gameObject.name == "stone 2(Clone)")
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
