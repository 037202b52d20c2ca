using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

// The engine's state is static.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

static class Game {

	// Loads a scene as the player does.
	public static void Load (string scene, int seed = 1)
	{
		Random.InitState (seed);
		Scenes.Register ();
		Engine.Load (scene);
		Player.Settle ();
	}

	public static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	public static void Click (Component die)
	{
		Player.Do (string.Format (CultureInfo.InvariantCulture, "click {0} {1}", die.transform.position.x, die.transform.position.z));
	}

	// The list of a face in ProductsDatabase, where Dice puts its value.
	public static IList Face (int value)
	{
		return (IList) typeof (ProductsDatabase).GetField ("value" + value).GetValue (UnityEngine.Object.FindObjectOfType<ProductsDatabase> ());
	}

	public static void Put (int value)
	{
		Face (value).Add (Activator.CreateInstance (Type.GetType ("Value" + value + ", Assembly-CSharp"), value));
	}
}
