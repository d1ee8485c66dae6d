/*
 * Each frame, finds one enemy ship clone by name and destroys it once its z drops below 0.
 */
using UnityEngine;


public class Destroy_Enemy_Ship : MonoBehaviour {
	public GameObject bulletfire;
			
	public void Start () {
	}
			
	public void Update () {
		bulletfire = GameObject.Find("Done_Enemy_Ship(Clone)");
		if( bulletfire != null && bulletfire.transform.position.z<0)
		{
			Destroy(bulletfire.gameObject);
		}
	}
}
