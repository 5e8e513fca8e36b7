/*
 * Lists the game states.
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

