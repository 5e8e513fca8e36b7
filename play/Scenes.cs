// Registers the scenes by build index: 0 the menu, 1..35 the character levels, 36 the tutorial.
using UnityEngine;

public static class Scenes
{
	public const int LastLevel = 35;

	public static void Register()
	{
		Engine.RegisterScene(0, MenuScene.Build);
		for (int i = 1; i <= LastLevel; i++) Engine.RegisterScene(i, LevelScene.Build);
		Engine.RegisterScene(MenuScene.TutorialLevel, TutorialScene.Build);
	}
}
