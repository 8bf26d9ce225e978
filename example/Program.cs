using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The engine player's part: the build list, scene 0, and one short session through the real scripts.
public static class Program
{
	static void Show (string stop)
	{
		Console.WriteLine($"== {stop}: scene {Application.loadedLevel} {Application.loadedLevelName}");
		foreach (var go in Scenes.objects.Values.Where(go => go && go.activeSelf))
			if (go.GetComponent<Text>() is Text t && t.text != "") Console.WriteLine($"   [{go.name}] {t.text}");
		foreach (var go in GameObject.FindGameObjectsWithTag("popup"))
			Console.WriteLine($"   [popup] {go.GetComponent<GUIText>().text}");
	}

	public static void Main ()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Run(0.1f);
		Show("Start menu");

		// A tap on Play of the drawn start menu (GUI y counts from the top, the screen's from the bottom).
		Engine.MouseDown(Screen.width / 2 - 20, Screen.height - (Screen.height / 3 + 35));
		Engine.MouseUp();
		Engine.Run(0.1f);
		Show("Level menu");

		Scenes.Find("LevelButton1").GetComponent<LevelSelection>().levelLoader();
		Engine.Run(0.1f);
		Show("Level 1 launched");

		// Hold the finger at the middle of the screen: the ball cuts what comes along the path.
		Engine.MouseDown(Screen.width / 2, Screen.height / 2);
		for (int i = 0; i < 4; i++)
		{
			Engine.Run(5);
			Show($"Running, {(i + 1) * 5} s");
		}
		Engine.MouseUp();
		Engine.Run(3);
		Show("Finish");

		Scenes.Find("Finish").GetComponent<LevelComplete>().LevelMenu();
		Engine.Run(0.1f);
		Show("Level menu again");
		PlayerPrefs.Save();
	}
}
