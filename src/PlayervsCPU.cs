/*
 * Plays a dice round between one human player and a computer opponent, and scores the human's hand
 * every frame from the face lists on a ProductsDatabase component read through GC. P1ATTACKPHASE
 * spawns the dice. Clicking a die rerolls it: the die is destroyed, one entry leaves its face list
 * and one extra die is allowed on the next throw. ChangePhase banks the human's figure, clears the
 * lists and hands the turn to the AI, whose figure Update draws from random numbers instead of
 * dice. PlayerChange banks the AI figure, draws new AI inputs and decides the winner once EndScore
 * is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;


public class PlayervsCPU : MonoBehaviour {
	public Text P1_PointsText;
	public Text P2_PointsText;
	public Text RoundPointsText;
	public Text PhaseText;
	public Text AIBestRoundScore;
	public Text RerollText;
	public Text WhoWonText;
	public Text P1FinalScore;
	public Text P2FinalScore;
	public string NazwaUkladu;
	public GameObject ThrowButton;
	public GameObject EndTurnButton;
	public GameObject PlayerChangeScreen;
	/// <summary>
	/// AIRoll (1 to 100, since the upper bound is exclusive) picks the AI's scoring band in Update.
	/// AIFirstHandChangce (0 to 99) decides whether FromHandBonus is added. AISet1 and AISet2 (1 to
	/// 6) are the faces scored. All four are drawn only in Awake and PlayerChange, so the AI figure
	/// stays fixed for a whole AI turn.
	/// </summary>
	public int AIRoll;
	public int AIFirstHandChangce;
	public int AISet1;
	public int AISet2;
	/// <summary>
	/// Each pairN is 2×N when at least two dice show face N, otherwise 0. Update rebuilds these
	/// values every frame, and ChangePhase zeroes them.
	/// </summary>
	public int pair1;
	public int pair2;
	public int pair3;
	public int pair4;
	public int pair5;
	public int pair6;
	public int BestPair;
	/// <summary>
	/// Nothing in this class assigns the bonus fields or EndScore, so they keep the value the
	/// object was given, which is 0 by default.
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
	/// BestFigure is the round score that is shown and later banked. While P1_Throw is set it holds
	/// the human's best figure; otherwise it holds the AI's random figure.
	/// </summary>
	public int BestFigure;
	public int DoublePair;
	public int Triple; //3 , 6, 9, 12, 15, 18
	public int Caret;
	public int Streak;
	public int Poker;
	public int P1_Points;
	public int P2_Points;
	public GameObject DiceGood;
	public GameObject GC;
	public GameObject P1WIN;
	GameObject[] gameObjects;
	public Vector3 SpawnPoint;
	public bool P1_Throw;
	public bool P2_Throw;
	/// <summary>
	/// FirstHand stays true until the player rerolls a die. While it is true, the human's figure
	/// gets FromHandBonus and FirstHandYES is set so the label can show that bonus.
	/// </summary>
	public bool FirstHand;
	public bool FirstHandYES;
	/// <summary>
	/// LastTurn is set when the human reaches EndScore. The AI still gets one more turn before
	/// PlayerChange compares the totals.
	/// </summary>
	public bool LastTurn;
	/// <summary>
	/// RollValue is the number of dice the next P1ATTACKPHASE spawns: 5 at the start of a turn,
	/// plus one for each rerolled die.
	/// </summary>
	public int RollValue;
	/// <summary>
	/// DiceToReroll allows two rerolls per human turn, and ChangePhase restores it.
	/// </summary>
	public int DiceToReroll;
	public int RoundAttackValue; 

	public GameObject Player1SelectedUnit;
	public Transform Player1SelectedUnitTrensform;
	public Vector3 CurrentPos;
	RaycastHit hit;
	Ray ray;

	/// <summary>
	/// Draws the first AI inputs and starts at 0 to 0, with the human throwing five dice and
	/// holding two rerolls.
	/// </summary>
	void Awake(){
		AIRoll = Random.Range(1, 101);
		AIFirstHandChangce = Random.Range(0, 100);
		AISet1 = Random.Range(1, 7);
		AISet2 = Random.Range(1, 7);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		FirstHand = true;
		FirstHandYES = false;
		P1_Points = 0;
		P2_Points = 0;
		RollValue = 5;
		P1_Throw = true;
		P2_Throw = false;
		LastTurn = false;
		DiceToReroll = 2;
		P1_PointsText.text = "Player 1:   0";
		P2_PointsText.text = "AI:   0";
		PlayerChangeScreen.SetActive (false);
		P1WIN.SetActive (false);
	}

	void Update(){
		if(Input.GetKeyDown (KeyCode.Escape)){
			Application.LoadLevel("MainMenu");
		}
		if(P1_Throw){PhaseText.text = "PLAYER 1 TURN";}
		else if(P2_Throw){PhaseText.text = "AI TURN";}
		// A positive RollValue means dice are waiting to be thrown, so the throw button replaces
		// the end-turn button. P1ATTACKPHASE swaps them back.
		if(RollValue > 0){ThrowButton.SetActive (true); EndTurnButton.SetActive(false);}

		AIBestRoundScore.text = "AI score this round is: " + BestFigure;
		RerollText.text = "TOUCH DICE TO ROLL IT AGAIN. REROLLS LEFT: " + DiceToReroll.ToString("F0");

		if(BestFigure > 0){
			if(FirstHandYES){
				RoundPointsText.text = "Round Best Set: " + BestFigure.ToString("f0") + " ( " + NazwaUkladu + " + " + FromHandBonus + " from hand)";
			}else{
				RoundPointsText.text = "Round Best Set: " + BestFigure.ToString("f0") + " ( " + NazwaUkladu + ")";}
		}else{
			RoundPointsText.text = string.Empty;
		}

		// A click on a PlayerUnit-tagged object while rerolls remain removes that die and earns
		// one extra die for the next throw.
		if(Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject.tag == "PlayerUnit" && DiceToReroll > 0){
				Player1SelectedUnit = hit.collider.gameObject;
				Player1SelectedUnitTrensform = hit.collider.transform;
				// Destroy takes effect at the end of the frame, so the Dice component below can
				// still be read to find which face list to shorten.
				Destroy(Player1SelectedUnit);
				RollValue = RollValue + 1;
				DiceToReroll = DiceToReroll - 1;
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 1){
					// RemoveAt(0) drops one entry from the list matching the die's value, so that
					// list must hold an entry. A value outside 1 to 6 removes nothing.
					GC.GetComponent<ProductsDatabase>().value1.RemoveAt(0);}
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 2){
					GC.GetComponent<ProductsDatabase>().value2.RemoveAt(0);}
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 3){
					GC.GetComponent<ProductsDatabase>().value3.RemoveAt(0);}
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 4){
					GC.GetComponent<ProductsDatabase>().value4.RemoveAt(0);}
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 5){
					GC.GetComponent<ProductsDatabase>().value5.RemoveAt(0);}
				if(Player1SelectedUnit.GetComponent<Dice>().DiceVal == 6){
					GC.GetComponent<ProductsDatabase>().value6.RemoveAt(0);}
				// Any reroll gives up FromHandBonus for the rest of the turn.
				FirstHand = false;
				FirstHandYES = false;
			}
		}

		// The figures below are rebuilt from the face-list counts every frame. Each one is the sum
		// of the faces involved plus its bonus.
		if(GC.GetComponent<ProductsDatabase>().value1.Count >= 2){pair1 = 2;}else{pair1 = 0;}
		if(GC.GetComponent<ProductsDatabase>().value2.Count >= 2){pair2 = 4;}else{pair2 = 0;}
		if(GC.GetComponent<ProductsDatabase>().value3.Count >= 2){pair3 = 6;}else{pair3 = 0;}
		if(GC.GetComponent<ProductsDatabase>().value4.Count >= 2){pair4 = 8;}else{pair4 = 0;}
		if(GC.GetComponent<ProductsDatabase>().value5.Count >= 2){pair5 = 10;}else{pair5 = 0;}
		if(GC.GetComponent<ProductsDatabase>().value6.Count >= 2){pair6 = 12;}else{pair6 = 0;}
		// BestPair is the pair value of the highest face that has a pair; for 6,6,3,3,1 it is 12.
		if(pair6 != 0){
			BestPair = 12;}
		else if(pair5 != 0){
			BestPair = 10;}
		else if(pair4 != 0){
			BestPair = 8;}
		else if(pair3 != 0){
			BestPair = 6;}
		else if(pair2 != 0){
			BestPair = 4;}
		else if(pair1 != 0){
			BestPair = 2;}
		else{
			BestPair = 0;}

		// A second, lower pair is added to BestPair. pair6 is never checked here because a pair of
		// sixes is always BestPair, so 6,6,3,3,1 gives 12+6+TwoPairBonus. Four or five of one face
		// also count as two pairs of that face: four 3s give 12+TwoPairBonus.
		if(pair5 != 0 && pair5 != BestPair && BestPair != 0){
			DoublePair = BestPair + 10 + TwoPairBonus;}
		else if(pair4 != 0 && pair4 != BestPair && BestPair != 0){
			DoublePair = BestPair + 8 + TwoPairBonus;}
		else if(pair3 != 0 && pair3 != BestPair && BestPair != 0){
			DoublePair = BestPair + 6 + TwoPairBonus;}
		else if(pair2 != 0 && pair2 != BestPair && BestPair != 0){
			DoublePair = BestPair + 4 + TwoPairBonus;}
		else if(pair1 != 0 && pair1 != BestPair && BestPair != 0){
			DoublePair = BestPair + 2 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value1.Count == 4 || GC.GetComponent<ProductsDatabase>().value1.Count == 5){
			DoublePair = 4 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value2.Count == 4 || GC.GetComponent<ProductsDatabase>().value2.Count == 5){
			DoublePair = 8 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value3.Count == 4 || GC.GetComponent<ProductsDatabase>().value3.Count == 5){
			DoublePair = 12 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value4.Count == 4 || GC.GetComponent<ProductsDatabase>().value4.Count == 5){
			DoublePair = 16 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value5.Count == 4 || GC.GetComponent<ProductsDatabase>().value5.Count == 5){
			DoublePair = 20 + TwoPairBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value6.Count == 4 || GC.GetComponent<ProductsDatabase>().value6.Count == 5){
			DoublePair = 24 + TwoPairBonus;}
		else{
			DoublePair = 0;
		}

		// Triple is 3×face for the lowest face that has three or more dice; for example, three 4s
		// give 12+TreeOfKindBonus.
		if(GC.GetComponent<ProductsDatabase>().value1.Count >= 3){
			Triple = 3 + TreeOfKindBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value2.Count >= 3){
			Triple = 6 + TreeOfKindBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value3.Count >= 3){
			Triple = 9 + TreeOfKindBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value4.Count >= 3){
			Triple = 12 + TreeOfKindBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value5.Count >= 3){
			Triple = 15 + TreeOfKindBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value6.Count >= 3){
			Triple = 18 + TreeOfKindBonus;}
		else{
			Triple = 0;
		}

		// pairN/2 and (Triple - TreeOfKindBonus)/3 both recover a face number, so the pair must
		// come from another face. For 5,5,5,2,2, pair5 is skipped and pair2 gives Caret =
		// 15+TreeOfKindBonus+4+FullBonus, so Caret carries both bonuses.
		if(pair6 != 0 && pair6/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair6 + FullBonus;}
		else if(pair5 != 0 && pair5/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair5 + FullBonus;}
		else if(pair4 != 0 && pair4/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair4 + FullBonus;}
		else if(pair3 != 0 && pair3/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair3 + FullBonus;}
		else if(pair2 != 0 && pair2/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair2 + FullBonus;}
		else if(pair1 != 0 && pair1/2 != (Triple - TreeOfKindBonus)/3 && Triple != 0){
			Caret = Triple + pair1 + FullBonus;}
		else{
			Caret = 0;
		}
		//Streak
		if(GC.GetComponent<ProductsDatabase>().value1.Count == 1 && GC.GetComponent<ProductsDatabase>().value2.Count ==1 && GC.GetComponent<ProductsDatabase>().value3.Count== 1 && GC.GetComponent<ProductsDatabase>().value4.Count == 1 && GC.GetComponent<ProductsDatabase>().value5.Count == 1){
			Streak = 15 + StreatBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value2.Count ==1 && GC.GetComponent<ProductsDatabase>().value3.Count== 1 && GC.GetComponent<ProductsDatabase>().value4.Count == 1 && GC.GetComponent<ProductsDatabase>().value5.Count == 1  && GC.GetComponent<ProductsDatabase>().value6.Count == 1){
			Streak = 20 + StreatBonus;}
		else{
			Streak = 0;
		}

		//Poker
		if(GC.GetComponent<ProductsDatabase>().value1.Count == 5){
			Poker = 5 + PokerBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value2.Count == 5){
			Poker = 10 + PokerBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value3.Count == 5){
			Poker = 15 + PokerBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value4.Count == 5){
			Poker = 20 + PokerBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value5.Count == 5){
			Poker = 25 + PokerBonus;}
		else if(GC.GetComponent<ProductsDatabase>().value6.Count == 5){
			Poker = 30 + PokerBonus;}
		else{
			Poker = 0;}
		   

		// A figure is chosen only when it is strictly above all five others, so a shared top value
		// falls through to BestFigure 0. Five 1s with zero bonuses give Poker 5, DoublePair 4,
		// Triple 3 and BestPair 2, so Poker wins.
		if(P1_Throw){ //who get the best round score (Best round figure)
			if(Poker > BestPair && Poker > DoublePair && Poker > Triple && Poker > Streak && Poker > Caret){
				if(FirstHand){
					BestFigure = Poker + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = Poker;
				}
				// NazwaUkladu is the text that Update appends to RoundPointsText.
				NazwaUkladu = "Poker sum + " + PokerBonus + " bonus";}
			else if(Streak > BestPair && Streak > DoublePair && Streak > Triple && Streak > Poker && Streak > Caret){
				if(FirstHand){
					BestFigure = Streak + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = Streak;
				}
				NazwaUkladu = "Straight sum + " + StreatBonus + " bonus";}
			else if(Caret > BestPair && Caret > DoublePair && Caret > Triple && Caret > Poker && Caret > Streak){
				if(FirstHand){
					BestFigure = Caret + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = Caret;
				}
				NazwaUkladu = "Full House sum + " + FullBonus + " bonus";}
			else if(Triple > BestPair && Triple > DoublePair && Triple > Caret && Triple > Poker && Triple > Streak){
				if(FirstHand){
					BestFigure = Triple + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = Triple;}
				NazwaUkladu = "Three of a Kind sum + " + TreeOfKindBonus + " bonus";}
			else if(DoublePair > BestPair && DoublePair > Triple && DoublePair > Caret && DoublePair > Poker && DoublePair > Streak){
				if(FirstHand){
					BestFigure = DoublePair + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = DoublePair;}
				NazwaUkladu = "Two Pair sum + " + TwoPairBonus + " bonus";}
			else if(BestPair > DoublePair && BestPair > Triple && BestPair > Caret && BestPair > Poker && BestPair > Streak){
				if(FirstHand){
					BestFigure = BestPair + FromHandBonus;
					FirstHandYES = true;
				}else{
					BestFigure = BestPair;}
				NazwaUkladu = "One Pair sum + " + PairBonus + " bonus";}
			else{
				BestFigure = 0;}
		}else if(AIRoll > 0 && AIRoll <= 40){
			// The bonus applies to 31 of the 100 possible values here; the later bands use 41, 26,
			// 16 and 11.
			if(AIFirstHandChangce <= 30){BestFigure = 2*AISet1 + 2*AISet2 + FromHandBonus;
			}else{BestFigure = 2*AISet1 + 2*AISet2;}
		}else if(AIRoll > 40 && AIRoll <= 60){
			if(AIFirstHandChangce <= 40){BestFigure = 3*AISet1 + FromHandBonus;
			}else{BestFigure = 3*AISet1;}
		}else if(AIRoll > 60 && AIRoll <= 80){
			if(AIFirstHandChangce <= 25){BestFigure = 3*AISet1 + 2*AISet2 + FromHandBonus;
			}else{BestFigure = 3*AISet1 + 2*AISet2;}
		}else if(AIRoll > 80 && AIRoll <= 90){
			if(AIFirstHandChangce <= 15){BestFigure = 20 + FromHandBonus;
			}else{BestFigure = 20;}
		}else if(AIRoll > 90 && AIRoll <= 100){
			if(AIFirstHandChangce <= 10){BestFigure = 5*AISet1 + 40 + FromHandBonus;
			}else{BestFigure = 5*AISet1 + 40;}
		}
	
	}

	/// <summary>
	/// Acts only while the human is throwing. It clears the face lists and the dice, banks
	/// BestFigure into P1_Points before zeroing it, and resets the per-turn state so that Update
	/// scores the AI next.
	/// </summary>
	public void ChangePhase(){
		if(P1_Throw){
		GC.GetComponent<ProductsDatabase>().value1.Clear();
		GC.GetComponent<ProductsDatabase>().value2.Clear();
		GC.GetComponent<ProductsDatabase>().value3.Clear();
		GC.GetComponent<ProductsDatabase>().value4.Clear();
		GC.GetComponent<ProductsDatabase>().value5.Clear();
		GC.GetComponent<ProductsDatabase>().value6.Clear();
		DestroyAllObjects();
		P1_Throw = false;
		P2_Throw = true;
		FirstHand = true;
		FirstHandYES = false;
		RollValue = 5;
		DiceToReroll = 2;
		P1_Points = P1_Points + BestFigure;
		P1_PointsText.text = "Player 1:   " + P1_Points.ToString("F0");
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

			// Reaching EndScore only prepares the result text and sets LastTurn; the AI still
			// takes its turn.
			if(P1_Points >= EndScore){
				WhoWonText.text = "PLAYER  1  WON!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString("F0");
				P2FinalScore.text = "AI SCORE:  " + P2_Points.ToString("F0");
				LastTurn = true;
			}
		PlayerChangeScreen.SetActive (true);
		}
	}

	/// <summary>
	/// Spawns up to five dice at fixed points, each with a random rotation of 20 to 339 degrees per
	/// axis. Loop indexes of 5 or more spawn nothing.
	/// </summary>
	public void P1ATTACKPHASE(){
		ThrowButton.SetActive (false);
		EndTurnButton.SetActive(true);


			for(int i = 0; i < RollValue; i++){
				if(i == 0){
					SpawnPoint = new Vector3(-14.6f, 2, -6.87f);
					Instantiate(DiceGood,SpawnPoint, Quaternion.Euler(Random.Range(20, 340),Random.Range(20, 340),Random.Range(20, 340)));
				}
				if(i == 1){
					SpawnPoint = new Vector3(-14.6f, 2, -1);
					Instantiate(DiceGood,SpawnPoint, Quaternion.Euler (Random.Range(20, 340),Random.Range(20, 340),Random.Range(20, 340)));
				}
				if(i == 2){
					SpawnPoint = new Vector3(-14.6f, 4, -6.87f);
					Instantiate(DiceGood,SpawnPoint, Quaternion.Euler (Random.Range(20, 340),Random.Range(20, 340),Random.Range(20, 340)));
				}
				if(i == 3){
					SpawnPoint = new Vector3(-14.6f, 4, -1);
					Instantiate(DiceGood,SpawnPoint, Quaternion.Euler (Random.Range(20, 340),Random.Range(20, 340),Random.Range(20, 340)));
				}
				if(i == 4){
					SpawnPoint = new Vector3(-14.6f, 8, -1);
					Instantiate(DiceGood,SpawnPoint, Quaternion.Euler (Random.Range(20, 340),Random.Range(20, 340),Random.Range(20, 340)));
				}
			}
		 
			// Both branches leave RollValue at 0 in a normal turn, so the throw button returns
			// only after a reroll. One reroll then spawns a single die at the first point.
			if(FirstHand){RollValue = RollValue-5;}else{RollValue = 0;}
	}

	/// <summary>
	/// Removes every PlayerUnit-tagged object in the scene, the same tag that clicks select.
	/// </summary>
	void DestroyAllObjects(){
		gameObjects  = GameObject.FindGameObjectsWithTag("PlayerUnit");
		for (var i = 0; i < gameObjects.Length; i ++){Destroy(gameObjects[i]);}
	}

	/// <summary>
	/// Banks the AI's BestFigure into P2_Points, draws new AI inputs for the next round and gives
	/// the throw back to the human.
	/// </summary>
	public void PlayerChange(){
		AIRoll = Random.Range(1, 101);
		AIFirstHandChangce = Random.Range(0, 100);
		AISet1 = Random.Range(1, 7);
		AISet2 = Random.Range(1, 7);
		P1_Throw = true;
		P2_Throw = false;
		P2_Points = P2_Points + BestFigure;
		P2_PointsText.text = "AI:   " + P2_Points.ToString("F0");
		BestFigure = 0;
		PlayerChangeScreen.SetActive (false);
		// Reaching EndScore ends the game at once unless LastTurn is set. With LastTurn set, the
		// higher total wins and equal totals are a draw. P1WIN is the result panel for every
		// outcome.
		if(P2_Points >= EndScore && !LastTurn){
			P1WIN.SetActive(true);
			WhoWonText.text = "PLAYER  2  WON!";
			P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString("F0");
			P2FinalScore.text = "AI SCORE:  " + P2_Points.ToString("F0");
		}else if(LastTurn){
			if(P1_Points > P2_Points){
				P1WIN.SetActive(true);
				WhoWonText.text = "PLAYER  1  WON!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString("F0");
				P2FinalScore.text = "AI SCORE:  " + P2_Points.ToString("F0");}
			if(P1_Points < P2_Points){
				P1WIN.SetActive(true);
				WhoWonText.text = "AI  WON!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString("F0");
				P2FinalScore.text = "AI SCORE:  " + P2_Points.ToString("F0");}
			if(P1_Points == P2_Points){
				P1WIN.SetActive(true);
				WhoWonText.text = "DRAW!";
				P1FinalScore.text = "PLAYER 1 SCORE:  " + P1_Points.ToString("F0");
				P2FinalScore.text = "AI SCORE:  " + P2_Points.ToString("F0");
				}
		}
	}

	public void MainMenu(){Application.LoadLevel("MainMenu");}
		
	}

/// <summary>
/// Value1 to Value6 each hold one DiceValue and order by it. A null other counts as smaller, and
/// subtracting the values gives a negative result when this one is lower.
/// </summary>
[System.Serializable]
public class Value1: IComparable<Value1>
{
	public int DiceValue;
	public Value1(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value1 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

[System.Serializable]
public class Value2: IComparable<Value2>
{
	public int DiceValue;
	public Value2(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value2 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

[System.Serializable]
public class Value3: IComparable<Value3>
{
	public int DiceValue;
	public Value3(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value3 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

[System.Serializable]
public class Value4: IComparable<Value4>
{
	public int DiceValue;
	public Value4(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value4 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

[System.Serializable]
public class Value5: IComparable<Value5>
{
	public int DiceValue;
	public Value5(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value5 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

[System.Serializable]
public class Value6: IComparable<Value6>
{
	public int DiceValue;
	public Value6(int diceValue){
		this.DiceValue = diceValue;
	}
	public int CompareTo(Value6 other){
		if (other == null){return 1;}
		return DiceValue - other.DiceValue;}
}

/// <summary>
/// Holds one list per die face. PlayervsCPU reads only their counts and removes single entries,
/// treating each entry as one die that shows that face.
/// </summary>
[System.Serializable]
public class ProductsDatabase: MonoBehaviour {
	public int DiceValue;
	public List<Value1> value1 = new List<Value1>();
	public List<Value2> value2 = new List<Value2>();
	public List<Value3> value3 = new List<Value3>();
	public List<Value4> value4 = new List<Value4>();
	public List<Value5> value5 = new List<Value5>();
	public List<Value6> value6 = new List<Value6>();
}
