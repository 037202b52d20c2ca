/*
 * Adds 4 to DiceVal on ThisDice when this trigger enters a Ground-tagged collider and subtracts 4
 * on exit, so it counts only during contact.
 */
using UnityEngine;

public class V4 : MonoBehaviour {
	public GameObject ThisDice;

	void OnTriggerEnter (Collider other) {
		if(other.tag == "Ground"){
			ThisDice.GetComponent<Dice>().DiceVal = ThisDice.GetComponent<Dice>().DiceVal + 4;}
	}

	void OnTriggerExit(Collider other) {
		if(other.tag == "Ground"){
			ThisDice.GetComponent<Dice>().DiceVal = ThisDice.GetComponent<Dice>().DiceVal - 4;}
	}
}
