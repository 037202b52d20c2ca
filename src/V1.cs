/*
 * Adds 1 to DiceVal on ThisDice while this trigger overlaps a Ground-tagged collider, removing it
 * on exit.
 */
using UnityEngine;

public class V1 : MonoBehaviour {
	public GameObject ThisDice;

	void OnTriggerEnter (Collider other) {
	if(other.tag == "Ground"){
	ThisDice.GetComponent<Dice>().DiceVal++;
	}
 }

void OnTriggerExit(Collider other) {
	if(other.tag == "Ground"){
		ThisDice.GetComponent<Dice>().DiceVal--;
	}
 }
}
