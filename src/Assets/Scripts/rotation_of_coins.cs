/*
 * Spins its object 5 degrees about local z each frame, so 60 fps gives 300 degrees a second.
 */
using System;
using UnityEngine;

[Serializable]
public class rotation_of_coins : MonoBehaviour
{
    public rotation_of_coins()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(0f, 0f, 5f);
    }

    public virtual void Main()
    {
    }
}
