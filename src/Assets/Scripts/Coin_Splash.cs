/*
 * Reacts to coin collisions by destroying the coin and spawning a score popup at the first contact
 * point. The coin's name picks the popup: coin_a gives the 1000 prefab, coin_b the 500 prefab and
 * coin_c the 100 prefab. It changes no score value.
 */
using UnityEngine;


public class Coin_Splash : MonoBehaviour {
	public GameObject scoreSplash100;
	public GameObject scoreSplash500;
	public GameObject scoreSplash1000;
			
	public void Start () {
	}
			
	public void Update () {
	}
			
	public void OnCollisionEnter(Collision collisions_are) {
		// Unity appends "(Clone)" to instantiated objects, so spawned coins are matched by that
		// suffixed name.
		if(collisions_are.gameObject.name == "coin_a(Clone)") {
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(scoreSplash1000,
				pos,
				transform.rotation);	
		} 
		if(collisions_are.gameObject.name == "coin_b(Clone)") {
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Destroy(collisions_are.gameObject);
			Instantiate(scoreSplash500,
				pos,
				transform.rotation);	
		}
		if(collisions_are.gameObject.name == "coin_c(Clone)") {
			Destroy(collisions_are.gameObject);
			ContactPoint contact = collisions_are.contacts[0];
			Vector3 pos = contact.point;
			Instantiate(scoreSplash100,
				pos,
				transform.rotation);	
		}
	}
}
