/*
 * Holds one lazily created GameManager that stores the current GameState and raises OnStateChange
 * after each SetGameState.
 */
using UnityEngine;

public delegate void OnStateChangeHandler();

public class GameManager{
	protected GameManager(){}

	private static GameManager _instance = null;

	public event OnStateChangeHandler OnStateChange;
	public GameState gameState {get; private set;}

	public static GameManager Instance()
	{
		if(_instance == null)
		{
			_instance = new GameManager();
		}
		return _instance;
	}

	public void SetGameState(GameState gameState)
	{
		this.gameState = gameState;
		// With no subscribers the event is null, so raising it is skipped.
		if(OnStateChange != null)
		{
			OnStateChange();
		}
	}
}
