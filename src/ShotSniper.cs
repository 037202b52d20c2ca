/*
 * Tilts the bullet randomly on spawn, pushes it along -forward by speed, and removes it 1 time in
 * 10 per Forest trigger.
 */
using UnityEngine;

public class ShotSniper : MonoBehaviour {
	public int speed;
	public Rigidbody rb;
	void Start () {
		rb = GetComponent<Rigidbody> ();
		rb.transform.Rotate (Random.Range (5, 0), Random.Range (3, -3), 0);
		rb.AddForce (-transform.forward * speed);
	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "Forest" && Random.Range (1, 11) > 9){
			Destroy (this.gameObject);}
	}
}
