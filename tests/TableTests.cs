/*
 * Plays the dice table through inputs and direct calls: a seeded PVP game banks each throw,
 * five-value hands are scored into the round text, clicked dice leave the hand for a reroll, the
 * winner is chosen after player two's turn, and both table types can be added without a camera.
 */
using UnityEngine;
using Xunit;

public class TableTests {

	[Fact]
	public void TwoPlayersBankTheirTurnsUntilTheWinScreen ()
	{
		Game.Load ("MainMenu", 7);
		Player.Do ("press PVP");
		var table = Object.FindObjectOfType<Player1UnitMove> ();
		var points = new int [2];
		// The cap of 40 turns keeps the loop finite. P1_Throw is read before the throw to know
		// whose points to add.
		for (int turn = 0; turn < 40 && !table.P1WIN.activeSelf; turn++) {
			var player = table.P1_Throw ? 0 : 1;
			Player.Do ("press Throw");
			points [player] += table.BestFigure;
			Player.Do ("press EndTurn");
			Assert.Equal ((points [0], points [1]), (table.P1_Points, table.P2_Points));
			Assert.Equal ("Player " + (player + 1) + ":   " + points [player], Game.Text ("P" + (player + 1) + "_PointsText"));
			// After EndTurn the throw passes to the other player.
			Assert.Equal (player == 1, table.P1_Throw);
			Player.Do ("press Continue");
		}
		Assert.True (table.P1WIN.activeSelf);
		Assert.True (points [0] >= 50 || points [1] >= 50);
		Player.Do ("press Menu");
		Assert.Equal ("MainMenu", Engine.scene);
	}

	/// <summary>
	/// For example, 2,2,2,2,5 scores 8 as Two Pair, and 3,3,3,3,3 scores 15 plus a 40 bonus. A hand
	/// with no set leaves the text empty, and with FirstHand a pair of fours gains 5 from hand.
	/// </summary>
	[Theory]
	[InlineData (new [] { 4, 4, 1, 2, 6 }, false, "Round Best Set: 8 ( One Pair sum + 0 bonus)")]
	[InlineData (new [] { 6, 6, 3, 3, 1 }, false, "Round Best Set: 18 ( Two Pair sum + 0 bonus)")]
	[InlineData (new [] { 2, 2, 2, 2, 5 }, false, "Round Best Set: 8 ( Two Pair sum + 0 bonus)")]
	[InlineData (new [] { 5, 5, 5, 1, 2 }, false, "Round Best Set: 15 ( Three of a Kind sum + 0 bonus)")]
	[InlineData (new [] { 2, 2, 2, 5, 5 }, false, "Round Best Set: 16 ( Full House sum + 0 bonus)")]
	[InlineData (new [] { 1, 2, 3, 4, 5 }, false, "Round Best Set: 15 ( Straight sum + 0 bonus)")]
	[InlineData (new [] { 2, 3, 4, 5, 6 }, false, "Round Best Set: 20 ( Straight sum + 0 bonus)")]
	[InlineData (new [] { 3, 3, 3, 3, 3 }, false, "Round Best Set: 55 ( Poker sum + 40 bonus)")]
	[InlineData (new [] { 1, 2, 3, 4, 6 }, false, "")]
	[InlineData (new [] { 4, 4, 1, 2, 6 }, true, "Round Best Set: 13 ( One Pair sum + 0 bonus + 5 from hand)")]
	public void TheRoundBestSetIsScored (int[] hand, bool fromHand, string text)
	{
		Game.Load ("1");
		Object.FindObjectOfType<Player1UnitMove> ().FirstHand = fromHand;
		foreach (var value in hand)
			Game.Put (value);
		Player.Settle ();
		Assert.Equal (text, Game.Text ("RoundPointsText"));
	}

	[Fact]
	public void AClickedDieLeavesTheHandAndIsThrownAgainTwiceATurn ()
	{
		Game.Load ("1", 3);
		var table = Object.FindObjectOfType<Player1UnitMove> ();
		Player.Do ("press Throw");
		Assert.Contains ("from hand", Game.Text ("RoundPointsText"));
		Player.Do ("click 25 10");
		Assert.Equal (2, table.DiceToReroll);
		var die = Object.FindObjectsOfType<Dice> () [0];
		var face = Game.Face (die.DiceVal);
		var count = face.Count;
		Game.Click (die);
		// The clicked die's value is taken from its face list.
		Assert.Equal (count - 1, face.Count);
		Assert.Equal (4, Object.FindObjectsOfType<Dice> ().Length);
		Assert.DoesNotContain ("from hand", Game.Text ("RoundPointsText"));
		Player.Do ("press Throw");
		Assert.Equal (5, Object.FindObjectsOfType<Dice> ().Length);
		// Two clicks after the second throw remove only one die and leave DiceToReroll at 0.
		Game.Click (Object.FindObjectsOfType<Dice> () [0]);
		Game.Click (Object.FindObjectsOfType<Dice> () [0]);
		Assert.Equal (4, Object.FindObjectsOfType<Dice> ().Length);
		Assert.Equal (0, table.DiceToReroll);
	}

	[Theory]
	[InlineData (50, 40, "PLAYER  1  WON!")]
	[InlineData (50, 60, "PLAYER  2  WON!")]
	[InlineData (50, 50, "DRAW!")]
	[InlineData (10, 50, "PLAYER  2  WON!")]
	public void TheGameEndsAfterPlayerTwosTurn (int first, int second, string result)
	{
		// 50 against 50 is a draw, and 10 against 50 goes to player two. Player one reaching 50
		// does not end the game before player two's turn.
		Game.Load ("1");
		var table = Object.FindObjectOfType<Player1UnitMove> ();
		table.BestFigure = first;
		table.ChangePhase ();
		Assert.False (table.P1WIN.activeSelf);
		table.BestFigure = second;
		table.ChangePhase ();
		Assert.True (table.P1WIN.activeSelf);
		Assert.Equal (result, table.WhoWonText.text);
	}

	// Unity lets no script read Camera.main while it is made, and a scene may make its camera last.
	[Theory]
	[InlineData (typeof (Player1UnitMove))]
	[InlineData (typeof (PlayervsCPU))]
	public void ATableIsMadeBeforeTheCamera (System.Type table)
	{
		Game.Load ("MainMenu");
		// Turning the camera off means the table is added with no main camera present.
		GameObject.Find ("Main Camera").SetActive (false);
		Assert.IsType (table, new GameObject ("Table").AddComponent (table));
	}
}
