/*
 * Checks dice thrown by the player's own inputs: a PVP throw from the main menu leaves every die
 * below y -3.8 and marked sent, and each face list in ProductsDatabase matches the dice showing
 * that face.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DiceTests {

	[Fact]
	public void ThrownDiceRestBelowTheTableLineAndTheirValuesGoIntoTheLists ()
	{
		Game.Load ("MainMenu", 3);
		Player.Do ("press PVP");
		Player.Do ("press Throw");
		var dice = Object.FindObjectsOfType<Dice> ();
		Assert.Equal (5, dice.Length);
		Assert.All (dice, die => Assert.True (die.transform.position.y < -3.8f && die.Sent));
		// Comparing counts for all six faces makes a die counted twice, or not at all, fail.
		for (int face = 1; face <= 6; face++)
			Assert.Equal (dice.Count (die => die.DiceVal == face), Game.Face (face).Count);
	}

	[Fact]
	public void ADieRestingAboveTheTableLineWithNoValueIsThrownAgain ()
	{
		Game.Load ("1");
		var shelf = new GameObject ("Shelf");
		// The shelf spans x 10 to 70, so the die made at x 20 rests on it above the table line,
		// and the one die found afterwards is a new one.
		shelf.transform.position = new Vector3 (40, 0, 20);
		shelf.AddComponent<Collider> ().size = new Vector3 (60, 1, 20);
		var die = Object.Instantiate (Object.FindObjectOfType<Player1UnitMove> ().DiceGood, new Vector3 (20, 3, 20), Quaternion.identity);
		Player.Settle ();
		var thrown = Assert.Single (Object.FindObjectsOfType<Dice> ());
		Assert.NotSame (die, thrown.gameObject);
		Assert.True (thrown.transform.position.y < -3.8f);
		Assert.Single (Game.Face (thrown.DiceVal));
	}
}
