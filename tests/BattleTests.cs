/*
 * Drives the Battle scene through Player.Press, Player.Do and Player.Settle and checks the volleys
 * against the UnitLineInf fields and the manpower label.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests {

	[Fact]
	public void VolleysAndTheSniperShotCostRedManpowerUntilItIsGone ()
	{
		Game.Load ("Battle", 2);
		var blue = GameObject.Find ("Blue").GetComponent<UnitLineInf> ();
		var red = GameObject.Find ("Red").GetComponent<UnitLineInf> ();
		Assert.Equal ("33", Game.Text ("RedManpowerText"));
		Player.Press ("Fire");
		var shots = GameObject.FindGameObjectsWithTag ("Bullet");
		// Blue's 40 manpower gives 40 / 8 = 5 bullets, and firing spends one of its 3 shots.
		Assert.Equal (40 / 8, shots.Length);
		Assert.Equal (2, blue.Shot);
		Player.Settle ();
		var hits = shots.Count (shot => shot.transform.position.z > red.transform.position.z);
		// A bullet that ends beyond red's z counts as a hit, each costing red 3 to 4 manpower.
		Assert.InRange (33 - red.Manpower, 3 * hits, 4 * hits);
		Assert.Equal (red.Manpower.ToString (), Game.Text ("RedManpowerText"));
		Player.Do ("press Fire");
		Player.Do ("press Fire");
		Assert.True (red.Manpower <= 0);
		Assert.Null (GameObject.Find ("Red"));
	}

	[Fact]
	public void WithNoShotLeftFireSendsNothing ()
	{
		Game.Load ("Battle");
		// Half a shot is below one, so no volley may leave.
		GameObject.Find ("Blue").GetComponent<UnitLineInf> ().Shot = 0.5f;
		Player.Press ("Fire");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Bullet"));
	}

	[Fact]
	public void AForestStopsSomeShotsAndTheOthersFlyOn ()
	{
		Game.Load ("Battle", 4);
		GameObject.Find ("Blue").GetComponent<UnitLineInf> ().Manpower = 400;
		Player.Press ("Fire");
		var shots = GameObject.FindGameObjectsWithTag ("Bullet");
		Player.Settle ();
		var forest = GameObject.Find ("Forest").transform.position.z;
		Assert.InRange (shots.Count (shot => shot.transform.position.z > forest), 1, shots.Length - 1);
	}
}
