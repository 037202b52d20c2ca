using UnityEngine;

public class MenuContoller : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Landscape Orientation
		Screen.orientation = ScreenOrientation.Landscape;
		
		// Disable Screen Sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape always loads the main menu, even from the main menu itself, which simply reloads
		// it.
		if (Input.GetKeyDown (KeyCode.Escape)) { 
			Application.LoadLevel("MainMenu");
		}
	}

	public void PVPStart()
	{
		// Scene "1" is the two-player dice table.
		Application.LoadLevel ("1");
	}

	public void Rules()
	{
		Application.LoadLevel ("Rules");
	}


	public void CPUStart()
	{
		Application.LoadLevel ("CPU");
	}

	public void Menu()
	{
		Application.LoadLevel ("MainMenu");
	}

	public void Quit()
	{
		Application.Quit ();
	}
}
