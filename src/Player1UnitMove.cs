/*
 * Runs a two-player dice-poker loop. P1ATTACKPHASE spawns the dice, and each settled die reports
 * its face into the six value lists on the GameController's ProductsDatabase. Update reads those
 * lists every frame to score pairs, two pair, three of a kind, full house, straights and five of a
 * kind, and keeps the best score in BestFigure. Clicking a settled die spends a reroll: it removes
 * that die's entry and adds one die to the next throw. ChangePhase banks BestFigure for the active
 * player, resets the shared state, swaps turns and settles the winner around EndScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player1UnitMove : MonoBehaviour {

	public GameObject DiceGood;

	public Vector3 SpawnPoint;


	/// <summary>
	/// Exactly one of these flags is true at a time; ChangePhase flips both together.
	/// </summary>
	public bool P1_Throw;
	public bool P2_Throw;
	/// <summary>
	/// FirstHand stays true until the player rerolls. While it is true the best set gets
	/// FromHandBonus, and FirstHandYES records that, which picks the label format in Update.
	/// </summary>
	public bool FirstHand;
	public bool FirstHandYES;
	/// <summary>
	/// Set when player 1 reaches EndScore, so that player 2 takes one final turn before the result
	/// is decided.
	/// </summary>
	public bool LastTurn;

	/// <summary>
	/// Number of dice still to be thrown; the throw button is re-enabled whenever this is positive.
	/// </summary>
	public int RollValue;
	public int DiceToReroll;
	public int RoundAttackValue;


	public Text P1_PointsText;
	public Text P2_PointsText;
	public Text RoundPointsText;
	public Text PhaseText;
	public Text ChangePlaterText;
	public Text RerollText;
	public Text WhoWonText;
	public Text P1FinalScore;
	public Text P2FinalScore;

	/// <summary>
	/// Text shown in brackets after the round score.
	/// </summary>
	public string NazwaUkladu;

	RaycastHit hit;
	Ray ray;

	public GameObject Player1SelectedUnit;
	public Transform Player1SelectedUnitTrensform;
	public Vector3 CurrentPos;

	public GameObject ThrowButton;
	public GameObject EndTurnButton;
	public GameObject PlayerChangeScreen;

	/// <summary>
	/// Each pairN holds twice face N when at least two N dice are in the lists, and 0 otherwise, so
	/// the value doubles as that pair's score.
	/// </summary>
	public int pair1;
	public int pair2;
	public int pair3;
	public int pair4;
	public int pair5;
	public int pair6;
	public int BestPair;

	/// <summary>
	/// These bonuses are public and never assigned in this class, so they keep their serialized
	/// component values. Each set adds its bonus to its face sum.
	/// </summary>
	public int PairBonus;
	public int TwoPairBonus;
	public int TreeOfKindBonus;
	public int FullBonus;
	public int StreatBonus;
	public int PokerBonus;
	public int FromHandBonus;
	public int EndScore;

	/// <summary>
	/// Caret holds the full house score, and Streak holds the straight score.
	/// </summary>
	public int BestFigure;
	public int DoublePair;
	public int Triple;
	public int Caret;
	public int Streak;
	public int Poker;

	public int P1_Points;
	public int P2_Points;


	public GameObject GC;

	public GameObject P1WIN;
	GameObject [] gameObjects ;

	void Awake () {
		
		Screen.orientation = ScreenOrientation.Landscape;
		
		// Disable Screen Sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		FirstHand = true;
		FirstHandYES = false;

		P1_Points = 0;
		P2_Points = 0;

		// Each turn opens with five dice to throw and two rerolls.
		RollValue = 5;

		P1_Throw = true;
		P2_Throw = false;
		LastTurn = false;

		DiceToReroll = 2;

		P1_PointsText.text = "Player 1:   0";
		P2_PointsText.text = "Player 2:   0";

		PlayerChangeScreen.SetActive (false);
		P1WIN.SetActive (false);
	}

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) { 
			Application.LoadLevel("MainMenu");
		}


		if (P1_Throw) {
			PhaseText.text = "PLAYER 1 TURN";
			ChangePlaterText.text = "PLAYER 1 TURN";	
		} else if (P2_Throw) {
			PhaseText.text = "PLAYER 2 TURN";	
			ChangePlaterText.text = "PLAYER 2 TURN";	
		}

		// Only turns the throw button back on; P1ATTACKPHASE hides it, and the end-turn button
		// stays up while RollValue is 0.
		if (RollValue > 0) {
			ThrowButton.SetActive (true);
			EndTurnButton.SetActive (false);
		}

		RerollText.text = "TOUCH DICE TO ROLL IT AGAIN. REROLLS LEFT: " + DiceToReroll.ToString ("F0");

		if (BestFigure > 0) {
			if(FirstHandYES)
			{
				RoundPointsText.text = "Round Best Set: " + BestFigure.ToString ("f0") + " ( " + NazwaUkladu + " + " + FromHandBonus + " from hand)";
			}
			else
			{
				RoundPointsText.text = "Round Best Set: " + BestFigure.ToString ("f0") + " ( " + NazwaUkladu + ")"; 	
			}
		} else {
			RoundPointsText.text = string.Empty;
		}


		if (Input.GetMouseButtonDown(0))
		{
			Ray currentRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(currentRay, out hit, Mathf.Infinity))
			{
				// Clicks act only on dice, and only while rerolls remain.
				if(hit.collider.gameObject.tag == "PlayerUnit" && DiceToReroll>0)
				{

					Player1SelectedUnit = hit.collider.gameObject;
					Player1SelectedUnitTrensform = hit.collider.transform;

					// Unity runs Destroy at the end of the frame, so the Dice component can still
					// be read in the checks below.
					Destroy (Player1SelectedUnit);

					// Each reroll adds one die to the next throw.
					RollValue++;
					DiceToReroll--;

					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==1)
					{
						// RemoveAt(0) drops one entry for that face; every entry in a list carries
						// the same value, so which one is removed makes no difference.
						GC.GetComponent<ProductsDatabase>().value1.RemoveAt (0);	
					}
					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==2)
					{
						GC.GetComponent<ProductsDatabase>().value2.RemoveAt (0);	
					}
					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==3)
					{
						GC.GetComponent<ProductsDatabase>().value3.RemoveAt (0);	
					}
					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==4)
					{
						GC.GetComponent<ProductsDatabase>().value4.RemoveAt (0);	
					}
					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==5)
					{
						GC.GetComponent<ProductsDatabase>().value5.RemoveAt (0);	
					}
					if(Player1SelectedUnit.GetComponent<Dice>().DiceVal==6)
					{
						GC.GetComponent<ProductsDatabase>().value6.RemoveAt (0);	
					}
					// Rerolling gives up the first-hand bonus for the rest of the turn.
					FirstHand = false;

					FirstHandYES = false;
				}
			}
		}
		// Example: dice 5,5,2,2,6 give pair5 = 10 and pair2 = 4, with the rest 0.
		if (GC.GetComponent<ProductsDatabase> ().value1.Count >= 2) {
			pair1 = 2;
		} else {
			pair1 = 0;
		}
		if (GC.GetComponent<ProductsDatabase> ().value2.Count >= 2) {
			pair2 = 4;
		} else {
			pair2 = 0;
		}		
		if (GC.GetComponent<ProductsDatabase> ().value3.Count >= 2) {
			pair3 = 6;
		} else {
			pair3 = 0;
		}
		if (GC.GetComponent<ProductsDatabase> ().value4.Count >= 2) {
			pair4 = 8;
		} else {
			pair4 = 0;
		}
		if (GC.GetComponent<ProductsDatabase> ().value5.Count >= 2) {
			pair5 = 10;
		} else {
			pair5 = 0;
		}
		if (GC.GetComponent<ProductsDatabase> ().value6.Count >= 2) {
			pair6 = 12;
		} else {
			pair6 = 0;
		}

		// BestPair is the highest face that has a pair; in the example it is 10.
		if (pair6 != 0) {
			BestPair = 12;
		} else if (pair5 != 0) {
			BestPair = 10;
		} else if (pair4 != 0) {
			BestPair = 8;
		} else if (pair3 != 0) {
			BestPair = 6;
		} else if (pair2 != 0) {
			BestPair = 4;
		} else if (pair1 != 0) {
			BestPair = 2;
		} else {
			BestPair = 0;
		}

		// Two pair adds the next lower pair to BestPair. pair6 is never tested here, because when
		// it is set it is BestPair itself. Example: 10 + 4 = 14, plus TwoPairBonus.
		if (pair5 != 0 && pair5 != BestPair && BestPair!=0) {
			DoublePair = BestPair + 10 + TwoPairBonus;
		}
		else if (pair4 != 0 && pair4 != BestPair && BestPair!=0) {
			DoublePair = BestPair + 8 + TwoPairBonus;
		}
		else if (pair3 != 0 && pair3 != BestPair && BestPair!=0) {
			DoublePair = BestPair + 6 + TwoPairBonus;
		}
		else if (pair2 != 0 && pair2 != BestPair && BestPair!=0) {
			DoublePair = BestPair + 4 + TwoPairBonus;
		}
		else if (pair1 != 0 && pair1 != BestPair && BestPair!=0) {
			DoublePair = BestPair + 2 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value1.Count == 4 || GC.GetComponent<ProductsDatabase> ().value1.Count == 5) {
			DoublePair = 4 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value2.Count == 4 || GC.GetComponent<ProductsDatabase> ().value2.Count == 5) {
			DoublePair = 8 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value3.Count == 4 || GC.GetComponent<ProductsDatabase> ().value3.Count == 5) {
			DoublePair = 12 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value4.Count == 4 || GC.GetComponent<ProductsDatabase> ().value4.Count == 5) {
			DoublePair = 16 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value5.Count == 4 || GC.GetComponent<ProductsDatabase> ().value5.Count == 5) {
			DoublePair = 20 + TwoPairBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value6.Count == 4 || GC.GetComponent<ProductsDatabase> ().value6.Count == 5) {
			DoublePair = 24 + TwoPairBonus;
		}
		else {
			DoublePair = 0;
		}

		// Three of a kind scores three times the face, so three 4s give 12 plus TreeOfKindBonus.
		if (GC.GetComponent<ProductsDatabase> ().value1.Count >= 3) {
			Triple = 3 + TreeOfKindBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value2.Count >= 3) {
			Triple = 6 + TreeOfKindBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value3.Count >= 3) {
			Triple = 9 + TreeOfKindBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value4.Count >= 3) {
			Triple = 12 + TreeOfKindBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value5.Count >= 3) {
			Triple = 15 + TreeOfKindBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value6.Count >= 3) {
			Triple = 18 + TreeOfKindBonus;
		}
		else {
			Triple = 0;
		}

		// (Triple - TreeOfKindBonus)/3 gives the triple's face and pairN/2 gives the pair's face,
		// so the pair must be a different face. Example: 4,4,4,2,2 skip pair4, since it matches
		// the triple's face, and score 12 + 4 = 16 plus FullBonus.
		if (pair6 != 0 && pair6/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair6 + FullBonus;
		}
		else if (pair5 != 0 && pair5/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair5 + FullBonus;
		}
		else if (pair4 != 0 && pair4/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair4 + FullBonus;
		}
		else if (pair3 != 0 && pair3/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair3 + FullBonus;
		}
		else if (pair2 != 0 && pair2/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair2 + FullBonus;
		}
		else if (pair1 != 0 && pair1/2 != (Triple-TreeOfKindBonus)/3 && Triple != 0) {
			Caret = Triple + pair1 + FullBonus;
		} else {
			Caret = 0;
		}

		// The low straight 1–5 scores 15 and the high straight 2–6 scores 20, each being the sum
		// of its faces, and each needs exactly one die of every face in it.
		if (GC.GetComponent<ProductsDatabase> ().value1.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value2.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value3.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value4.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value5.Count == 1 ) {
			Streak = 15 + StreatBonus;
		}
		else
		if (GC.GetComponent<ProductsDatabase> ().value2.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value3.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value4.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value5.Count == 1 &&
			GC.GetComponent<ProductsDatabase> ().value6.Count == 1) {
			Streak = 20 + StreatBonus;
		}
		else {
			Streak = 0;
		}

		// Five of a kind scores five times the face, so five 6s give 30 plus PokerBonus.
		if (GC.GetComponent<ProductsDatabase> ().value1.Count == 5) {
			Poker = 5 + PokerBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value2.Count == 5) {
			Poker = 10 + PokerBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value3.Count == 5) {
			Poker = 15 + PokerBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value4.Count == 5) {
			Poker = 20 + PokerBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value5.Count == 5) {
			Poker = 25 + PokerBonus;
		}
		else if (GC.GetComponent<ProductsDatabase> ().value6.Count == 5) {
			Poker = 30 + PokerBonus;
		}
		else {
			Poker = 0;
		}

		// Each branch needs its set to beat every other set strictly. If the two highest scores
		// are equal, no branch passes and BestFigure becomes 0.
		if (Poker > BestPair && Poker > DoublePair && Poker > Triple && Poker > Streak && Poker > Caret) {
			// FromHandBonus is added only while no reroll has been made this turn.
			if(FirstHand){
				BestFigure = Poker + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = Poker;	
			}

			NazwaUkladu = "Poker sum + " + PokerBonus + " bonus";
		}
		else if (Streak > BestPair && Streak > DoublePair && Streak > Triple && Streak > Poker && Streak > Caret) {
			
			if(FirstHand){
				BestFigure = Streak + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = Streak;	
			}
			NazwaUkladu = "Straight sum + " + StreatBonus + " bonus";
		}
		else if (Caret > BestPair && Caret > DoublePair && Caret > Triple && Caret > Poker && Caret > Streak) {
			
			if(FirstHand){
				BestFigure = Caret + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = Caret;	
			}
			NazwaUkladu = "Full House sum + " + FullBonus + " bonus";
		}
		else if (Triple > BestPair && Triple > DoublePair && Triple > Caret && Triple > Poker && Triple > Streak) {
			
			if(FirstHand){
				BestFigure = Triple + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = Triple;	
			}
			NazwaUkladu = "Three of a Kind sum + " + TreeOfKindBonus + " bonus";
		}
		else if (DoublePair > BestPair && DoublePair > Triple && DoublePair > Caret && DoublePair > Poker && DoublePair > Streak) {
			
			if(FirstHand){
				BestFigure = DoublePair + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = DoublePair;	
			}
			NazwaUkladu = "Two Pair sum + " + TwoPairBonus + " bonus";
		}
		else if (BestPair > DoublePair && BestPair > Triple && BestPair > Caret && BestPair > Poker && BestPair > Streak) {
			
			if(FirstHand){
				BestFigure = BestPair + FromHandBonus;
				FirstHandYES = true;
			}
			else
			{
				BestFigure = BestPair;	
			}
			NazwaUkladu = "One Pair sum + " + PairBonus + " bonus";
		} else {
			// NazwaUkladu keeps its old text here, but Update shows no label while BestFigure is
			// 0.
			BestFigure = 0;
		}

	}

	/// <summary>
	/// Ends the active player's turn. BestFigure is recalculated every frame, so the score banked
	/// here is the rating of the dice in the lists at the moment of the click.
	/// </summary>
	public void ChangePhase()
	{
		if (P1_Throw) {
			// The lists are emptied and the dice destroyed so the next player's ratings start from
			// empty. BestFigure is still read below, before the ratings are zeroed.
			GC.GetComponent<ProductsDatabase>().value1.Clear();
			GC.GetComponent<ProductsDatabase>().value2.Clear();
			GC.GetComponent<ProductsDatabase>().value3.Clear();
			GC.GetComponent<ProductsDatabase>().value4.Clear();
			GC.GetComponent<ProductsDatabase>().value5.Clear();
			GC.GetComponent<ProductsDatabase>().value6.Clear();


			DestroyAllObjects ();

			P1_Throw = false;
			P2_Throw = true;
			FirstHand = true;
			FirstHandYES = false;
			RollValue = 5;
			DiceToReroll = 2;


			// Example: P1_Points 20 with BestFigure 14 banks 34.
			P1_Points = P1_Points + BestFigure;
			P1_PointsText.text = "Player 1:   " + P1_Points.ToString ("F0");

			pair1 = 0;
			pair2 = 0;
			pair3 = 0;
			pair4 = 0;
			pair5 = 0;
			pair6 = 0;
			BestPair = 0;
			BestFigure = 0; 
			DoublePair = 0;
			Triple = 0;
			Caret = 0;
			Streak = 0;
			Poker = 0;


			// Reaching EndScore does not end the game yet; LastTurn gives player 2 one more turn.
			if (P1_Points >= EndScore) {
				WhoWonText.text = "PLAYER  1  WON!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString ("F0");
				P2FinalScore.text = "PLAYER 2 SCORE:  " + P2_Points.ToString ("F0");
				LastTurn = true;
			}
		PlayerChangeScreen.SetActive (true);
		}
		else if (P2_Throw) {
			GC.GetComponent<ProductsDatabase>().value1.Clear();
			GC.GetComponent<ProductsDatabase>().value2.Clear();
			GC.GetComponent<ProductsDatabase>().value3.Clear();
			GC.GetComponent<ProductsDatabase>().value4.Clear();
			GC.GetComponent<ProductsDatabase>().value5.Clear();
			GC.GetComponent<ProductsDatabase>().value6.Clear();

			DestroyAllObjects ();
			P1_Throw = true;
			P2_Throw = false;
			FirstHand = true;
			FirstHandYES = false;
			RollValue = 5;
			DiceToReroll = 2;

			P2_Points = P2_Points + BestFigure;
			P2_PointsText.text = "Player 2:   " + P2_Points.ToString ("F0");

			pair1 = 0;
			pair2 = 0;
			pair3 = 0;
			pair4 = 0;
			pair5 = 0;
			pair6 = 0;
			BestPair = 0;
			BestFigure = 0; 
			DoublePair = 0;
			Triple = 0;
			Caret = 0;
			Streak = 0;
			Poker = 0;
		// The change screen is shown before the end check, and P1WIN displays the result for any
		// outcome.
		PlayerChangeScreen.SetActive (true);

			// Player 2 wins at once by reaching EndScore only if player 1 had not. After the last
			// turn, the higher total wins and equal totals are a draw.
			if (P2_Points >= EndScore && !LastTurn) {
				P1WIN.SetActive (true);
				WhoWonText.text = "PLAYER  2  WON!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString ("F0");
				P2FinalScore.text = "PLAYER 2 SCORE:  " + P2_Points.ToString ("F0");
			} else if (LastTurn) {
				if (P1_Points > P2_Points) {
					P1WIN.SetActive (true);
					WhoWonText.text = "PLAYER  1  WON!";
					P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString ("F0");
					P2FinalScore.text = "PLAYER 2 SCORE:  " + P2_Points.ToString ("F0");
				}
				if (P1_Points < P2_Points) {
					P1WIN.SetActive (true);
					WhoWonText.text = "PLAYER  2  WON!";
					P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString ("F0");
					P2FinalScore.text = "PLAYER 2 SCORE:  " + P2_Points.ToString ("F0");
				}
				if (P1_Points == P2_Points) {
					P1WIN.SetActive (true);
					WhoWonText.text = "DRAW!";
					P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString ("F0");
					P2FinalScore.text = "PLAYER 2 SCORE:  " + P2_Points.ToString ("F0");
				}

			}
		}

	}

	/// <summary>
	/// Spawns one die per pending throw at fixed points; indexes above 4 match no branch, so at
	/// most five dice appear.
	/// </summary>
	public void P1ATTACKPHASE()
	{

		ThrowButton.SetActive (false);
		EndTurnButton.SetActive (true);

		for (int i = 0; i < RollValue; i = i + 1) {
			if(i==0){
				SpawnPoint = new Vector3(-14.6f, 2f, -6.87f);
				Instantiate(DiceGood, SpawnPoint, Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
			}
			if(i==1){
				SpawnPoint = new Vector3(-14.6f, 2f, -1f);
				Instantiate(DiceGood, SpawnPoint, Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
			}
			if(i==2){
				SpawnPoint = new Vector3(-14.6f, 4f, -6.87f);
				Instantiate(DiceGood, SpawnPoint, Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
			}
			if(i==3){
				SpawnPoint = new Vector3(-14.6f, 4f, -1f);
				Instantiate(DiceGood, SpawnPoint, Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
			}
			if(i==4){
				SpawnPoint = new Vector3(-14.6f, 8f, -1f);
				Instantiate(DiceGood, SpawnPoint, Quaternion.Euler(Random.Range (20,340),Random.Range (20,340),Random.Range (20,340)));
			}
		}
		// Starting from 5 on the first throw, either branch leaves RollValue at 0, so the throw
		// button stays hidden until a reroll raises it.
		if (FirstHand) {
			RollValue = RollValue - 5;
		} else {
			RollValue = 0;
		}
	}


	private void DestroyAllObjects()
	{
		// Finds the dice by the PlayerUnit tag, the same tag the reroll click checks.
		gameObjects = GameObject.FindGameObjectsWithTag ("PlayerUnit");

		for (var i = 0; i < gameObjects.Length; i++)
		{
			Destroy(gameObjects[i]);
		}
	}

	public void PlayerChange()
	{
		// Only the screen needs hiding, because ChangePhase has already reset the turn.
		PlayerChangeScreen.SetActive (false);
	}

	public void MainMenu()
	{
		Application.LoadLevel ("MainMenu");
	}
}
