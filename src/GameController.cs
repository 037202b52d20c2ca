/*
 * Holds one stat build that both players share. Button handlers move single points between a stat
 * and the Points pool. Each Add method needs a free point and the stat below its cap. Each Remove
 * method needs Points under 10 and the stat above its floor. Update redraws the labels every
 * frame. Accept saves the build in PlayerPrefs under both the P1 and P2 keys, with health times
 * 10, and then loads scene "1".
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	public int att =1;
	public int def =1;
	public int skill =1;
	public int dex = 1;
	public int hp = 1;
	public int realHP;

	public int hitif;

	/// <summary>
	/// Every stat starts at 1 with 6 free points, and no Remove call refunds a point once Points
	/// reaches 10.
	/// </summary>
	public int Points = 6;

	public Text AttackText;
	public Text DefenceText;
	public Text SkillText;
	public Text DexterityText;
	public Text HealthText;
	public Text PointsText;
	public Text SkillDescrText;

	// Use this for initialization
	void Start () {
	
		realHP = hp*10;

	}
	
	// Update is called once per frame
	void Update () {

		AttackText.text = att.ToString ("f0");
		DefenceText.text = def.ToString ("f0");
		SkillText.text = skill.ToString ("f0");
		DexterityText.text = dex.ToString ("f0");
		HealthText.text = hp.ToString ("f0");
		PointsText.text = Points.ToString ("f0");

		// Example: skill 3 gives hitif 3, so the label reads "3+". Skill stays between 0 and 5, so
		// hitif runs from 6 down to 1.
		hitif = 6 - skill;

		SkillDescrText.text = "Only " + hitif + "+ values on dices count as hits or parry";
	}

	public void AddAtt()
	{
		if (Points > 0) {
			if (att < 6) {
				att++;
				Points--;
			}
		}
	}

	public void AddDef()
	{

		if (Points > 0) {
			if (def < 6) {
				def++;
				Points--;
			}
		}
	}
	public void AddSkill()
	{
		
		if (Points > 0) {
			// Skill caps at 5, one below the other stats, so hitif never drops below 1.
			if (skill < 5) {
				skill++;
				Points--;
			}
		}
	}
	public void AddDex()
	{
		if (Points > 0) {
			if (dex < 6) {
				dex++;
				Points--;
			}
		}
	}
	public void AddHP()
	{
		if (Points > 0) {
			if (hp < 6) {
				hp++;
				Points--;
			}
		}
	}

	public void RemoveAtt()
	{
		if (Points < 10) {
			if (att > 1) {
				att--;
				Points++;
			}
		}
	}

	public void RemoveDef()
	{
		
		if (Points < 10) {
			if (def > 1) {
				def--;
				Points++;
			}
		}
	}
	public void RemoveSkill()
	{
		
		if (Points < 10) {
			// Skill alone can drop to 0, while every other stat has a floor of 1.
			if (skill > 0) {
				skill--;
				Points++;
			}
		}
	}
	public void RemoveDex()
	{
		if (Points < 10) {
			if (dex > 1) {
				dex--;
				Points++;
			}
		}
	}
	public void RemoveHP()
	{
		if (Points < 10) {
			if (hp > 1) {
				hp--;
				Points++;
			}
		}
	}

	public void Accept()
	{
		// realHP is worked out again here because hp may have changed since Start. For example, hp
		// 4 saves 40 for both players.
		realHP = hp*10;

		PlayerPrefs.SetInt ("P1Att", att);
		PlayerPrefs.SetInt ("P1Def", def);
		PlayerPrefs.SetInt ("P1Skill", skill);
		PlayerPrefs.SetInt ("P1Dex", dex);
		PlayerPrefs.SetInt ("P1HP", realHP);

		PlayerPrefs.SetInt ("P2Att", att);
		PlayerPrefs.SetInt ("P2Def", def);
		PlayerPrefs.SetInt ("P2Skill", skill);
		PlayerPrefs.SetInt ("P2Dex", dex);
		PlayerPrefs.SetInt ("P2HP", realHP);

		Application.LoadLevel ("1");
	}
}
