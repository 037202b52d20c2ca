/*
 * Tests PlayervsCPU through the CPU scene: a whole turn pressed through menu buttons, the AI's
 * score forced from set roll values, the winner text at game end, and the spread of the AI's
 * random draws.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CPUTests {

	[Fact]
	public void ThePlayersTurnAndTheAIsRoundAreBanked ()
	{
		Game.Load ("MainMenu", 5);
		Player.Do ("press CPU");
		var table = Object.FindObjectOfType<PlayervsCPU> ();
		Player.Do ("press Throw");
		var mine = table.BestFigure;
		Assert.True (mine > 0);
		Player.Do ("press EndTurn");
		Assert.Equal ("Player 1:   " + mine, Game.Text ("P1_PointsText"));
		var ai = table.BestFigure;
		Assert.Equal ("AI score this round is: " + ai, Game.Text ("AIBestRoundScore"));
		Player.Do ("press Continue");
		Assert.Equal ("AI:   " + ai, Game.Text ("P2_PointsText"));
		Assert.Equal ("PLAYER 1 TURN", Game.Text ("PhaseText"));
		Player.Do ("key Escape");
		Assert.Equal ("MainMenu", Engine.scene);
	}

	/// <summary>
	/// The rolls pair the two ends of each band, 1–40, 41–60, 61–80, 81–90 and 91–100; within a
	/// pair the chance lies either side of a bound, and the score drops by 5 once it is passed.
	/// </summary>
	[Theory]
	[InlineData (1, 30, 3, 5, 21)]
	[InlineData (40, 31, 3, 5, 16)]
	[InlineData (41, 40, 4, 1, 17)]
	[InlineData (60, 41, 4, 1, 12)]
	[InlineData (61, 25, 2, 6, 23)]
	[InlineData (80, 26, 2, 6, 18)]
	[InlineData (81, 15, 1, 1, 25)]
	[InlineData (90, 16, 1, 1, 20)]
	[InlineData (91, 10, 6, 1, 75)]
	[InlineData (100, 11, 6, 1, 70)]
	public void TheAIScoresItsRoll (int roll, int chance, int set1, int set2, int score)
	{
		Game.Load ("CPU");
		var table = Object.FindObjectOfType<PlayervsCPU> ();
		// The values are set after ChangePhase hands the round to the AI and before the frame that
		// has to score them.
		table.ChangePhase ();
		(table.AIRoll, table.AIFirstHandChangce, table.AISet1, table.AISet2) = (roll, chance, set1, set2);
		Engine.Frame ();
		Assert.Equal (score, table.BestFigure);
	}

	[Theory]
	[InlineData (10, 50, "PLAYER  2  WON!")]
	[InlineData (50, 40, "PLAYER  1  WON!")]
	[InlineData (50, 60, "AI  WON!")]
	[InlineData (50, 50, "DRAW!")]
	public void TheGameEndsAfterTheAIsRound (int mine, int ai, string result)
	{
		Game.Load ("CPU");
		var table = Object.FindObjectOfType<PlayervsCPU> ();
		// BestFigure is read as the player's score when ChangePhase runs and as the AI's when
		// PlayerChange runs.
		table.BestFigure = mine;
		table.ChangePhase ();
		table.BestFigure = ai;
		table.PlayerChange ();
		Assert.True (table.P1WIN.activeSelf);
		Assert.Equal (result, table.WhoWonText.text);
	}

	[Fact]
	public void TheAIDrawsEveryFaceAndARollInItsBands ()
	{
		Game.Load ("CPU");
		var table = Object.FindObjectOfType<PlayervsCPU> ();
		var faces = new SortedSet<int> ();
		// With 200 draws every face from 1 to 6 has to turn up, and each roll must stay within 1
		// to 100.
		for (int i = 0; i < 200; i++) {
			table.PlayerChange ();
			faces.UnionWith (new [] { table.AISet1, table.AISet2 });
			Assert.InRange (table.AIRoll, 1, 100);
		}
		Assert.Equal (Enumerable.Range (1, 6), faces);
	}
}
