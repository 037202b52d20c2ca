/*
 * Gives a die a random push and spin when it spawns, then checks it every frame until it stops
 * moving. A die that stops below y = -3.8 with a DiceVal above 0 adds one entry to the matching
 * value list on the GameController object's ProductsDatabase, marks itself Sent and freezes. A die
 * that stops higher with no value is replaced by a fresh die.
 */
using UnityEngine;

[System.Serializable]
public class Dice : MonoBehaviour {
	
	public bool Reroll;
	public bool Sent;

	public int DiceVal;

	public GameObject GC;
	public Rigidbody Rb;
	public GameObject DiceGood;
	// Use this for initialization
	void Start () {

		DiceVal = 0;
		Reroll = false;
		Sent = false;

		GC = GameObject.Find ("GameController");

		// The force is mostly along +x, with smaller y and z parts, so each throw goes across the
		// table in roughly the same direction.
		Rb.AddForce (Random.Range (8000, 12000), Random.Range (0, -2000), Random.Range (-2000, +2000));
		Rb.AddTorque (Random.Range (1000, 2000), Random.Range (1000, 2000), Random.Range (1000, 7000));

	}
	
	// Update is called once per frame
	void Update () {
		// This fires only when the velocity is exactly zero.
		if(Rb.velocity.magnitude == 0 && !Sent)
		{
			if(transform.position.y<-3.8)
			{
				if(DiceVal>0)
				{
					if(DiceVal==1)
					{
						GC.GetComponent<ProductsDatabase>().value1.Add(new Value1 (DiceVal));
					}
					if(DiceVal==2)
					{
						GC.GetComponent<ProductsDatabase>().value2.Add(new Value2 (DiceVal));	
					}
					if(DiceVal==3)
					{
						GC.GetComponent<ProductsDatabase>().value3.Add(new Value3 (DiceVal));	
					}
					if(DiceVal==4)
					{
						GC.GetComponent<ProductsDatabase>().value4.Add(new Value4 (DiceVal));	
					}
					if(DiceVal==5)
					{
						GC.GetComponent<ProductsDatabase>().value5.Add(new Value5 (DiceVal));	
					}
					if(DiceVal==6)
					{
						GC.GetComponent<ProductsDatabase>().value6.Add(new Value6 (DiceVal));	
					}


					// Sent stops the same value from being added again on later frames, and the
					// kinematic body holds the die in place.
					Sent=true;
					Rb.isKinematic=true;
				}
			}
		}
		if(Rb.velocity.magnitude == 0 && !Sent && DiceVal<1)
		{
			if(transform.position.y>-3.8)
			{
				Instantiate(DiceGood, new Vector3(-14.6f, 4f, -1f), Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
				Destroy(gameObject);
					
			}
		}

		if(Sent)
		{
			// If a reported die is lifted above -3.5, Sent is cleared and physics is restored, so
			// it can report again after it lands.
			if(transform.position.y>-3.5f)
			{
				Sent=false;
				Rb.isKinematic=false;
			}
		}
	}
}
