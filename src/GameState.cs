/*
 * Lists the game states and declares a parameterless void delegate type.
 */
using UnityEngine;

public enum GameState
{
	NullState,
	Intro,
	MainMenu,
	Game,
	GameOver,
	Paused,
	Continue,
	Boss
}

