/*
 * Shows Manpower and destroys the unit at zero or below. Fire uses one Shot to spawn bullets
 * scattered across the muzzle's x, and bullet hits lower Manpower.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitLineInf : MonoBehaviour {
	public Text ManpowerText;
	public int Manpower;
	public float Accuracy;
	public float Morale;
	public float MoveRange;
	public float Shot;
	public GameObject GameController;
	public Transform Muzzle;
	public GameObject ShotLineInfPrefab;

	public void Update(){
		ManpowerText.text = Manpower.ToString ("f0");
		if (Manpower <= 0) {Destroy (this.gameObject);}

	}


	public void Fire(){ 
		if(Shot >= 1){
			Shot = Shot - 1;
			// i rises by two each pass, so Manpower 20 gives a bound of 5 and spawns at i = 0, 2
			// and 4: three bullets.
			for (int i = 0; i < Manpower/4;i++, i++){ //+ strzal jednostki co druga komorka
				Instantiate (ShotLineInfPrefab, new Vector3 (Random.Range (Muzzle.position.x - 4, Muzzle.position.x + 4), Muzzle.position.y, Muzzle.position.z), Muzzle.rotation);}
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.tag == "Bullet") {
			Debug.Log ("Kolizja");
			// Range(3, 5) yields 3 or 4, and Range(7, 8) below always yields 7.
			Manpower = Manpower - Random.Range (3, 5);}
		if (other.tag == "SniperBullet") {
			Debug.Log ("Kolizja");
			Manpower = Manpower - Random.Range (7, 8);}
	}
}
