/*
 * Destroys any coin or stone clone that touches this object and spawns game_splash at the first
 * contact point. Enemy names are not listed, so enemies are ignored here.
 */
using UnityEngine;


public class Plane_destroy_all_coins_stones : MonoBehaviour {
	public GameObject game_splash;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnCollisionEnter(Collision collisions_are) {
		if(collisions_are.gameObject.name == "coin_a(Clone)" ||
		   collisions_are.gameObject.name == "coin_b(Clone)" ||
		   collisions_are.gameObject.name == "coin_c(Clone)" ||
		   collisions_are.gameObject.name == "stone 3(Clone)" ||
		   collisions_are.gameObject.name == "stone 4(Clone)" ||
		   collisions_are.gameObject.name == "stone 5(Clone)"	||
		   collisions_are.gameObject.name == "stone(Clone)" ||
		   collisions_are.gameObject.name == "stone 1(Clone)" ||
		   collisions_are.gameObject.name == "stone 2(Clone)" ) {
			// The contact point is read before Destroy, so the splash appears where the hit
			// happened.
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(game_splash,
				pos,
				transform.rotation);	
		}
	}
}
