/*
 * Exercises the stat scene: its buttons change the shown attack, health and points, and Accept
 * stores both players' stats in PlayerPrefs.txt and opens scene 1. Repeated adds and removes stop
 * at caps, floors or when points run out.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StatsTests {

	[Fact]
	public void AcceptStoresTheStatsOfBothPlayersAndOpensTheTable ()
	{
		// The file is deleted first so the lines read back hold only what Accept writes.
		File.Delete ("PlayerPrefs.txt");
		Game.Load ("Stats");
		Player.Do ("press AddAtt");
		Player.Do ("press AddAtt");
		Player.Do ("press RemoveAtt");
		Player.Do ("press AddHP");
		Player.Do ("press AddHP");
		Assert.Equal ("2", Game.Text ("AttackText"));
		Assert.Equal ("3", Game.Text ("HealthText"));
		Assert.Equal ("3", Game.Text ("PointsText"));
		Player.Do ("press Accept");
		Assert.Equal ("1", Engine.scene);
		Assert.Equal (new [] {
			"P1Att=2", "P1Def=1", "P1Skill=1", "P1Dex=1", "P1HP=30",
			"P2Att=2", "P2Def=1", "P2Skill=1", "P2Dex=1", "P2HP=30"
		}, File.ReadAllLines ("PlayerPrefs.txt"));
	}

	[Fact]
	public void PointsStayWithinTheCapsAndFloorsAndTheThresholdFollowsSkill ()
	{
		Game.Load ("Stats");
		var stats = Object.FindObjectOfType<GameController> ();
		for (int i = 0; i < 10; i++) {
			stats.AddAtt ();
			stats.RemoveDef ();
			stats.RemoveSkill ();
		}
		// After ten rounds attack stops at 6 with 2 points still free, so 6 is a cap. Defence
		// stops at 1 and skill at 0.
		Assert.Equal ((6, 1, 0, 2), (stats.att, stats.def, stats.skill, stats.Points));
		for (int i = 0; i < 10; i++)
			stats.AddDex ();
		// Dexterity reaches only 3 because the points run out.
		Assert.Equal ((3, 0), (stats.dex, stats.Points));
		for (int i = 0; i < 10; i++) {
			stats.RemoveDex ();
			stats.RemoveAtt ();
			stats.AddSkill ();
		}
		Assert.Equal ((1, 1, 5, 2), (stats.att, stats.dex, stats.skill, stats.Points));
		Engine.Frame ();
		Assert.Equal ("Only 1+ values on dices count as hits or parry", Game.Text ("SkillDescrText"));
	}
}
