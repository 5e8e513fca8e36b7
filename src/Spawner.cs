/*
 * Sends the waves of enemies. For each level WaveInfo gives how many enemies come and of which
 * kind (kind k is the prefab at enemies[k - 1]). Update spawns them one at a time, spawnDelay
 * seconds apart, spawnDistance from the hero on a random side and turned to face him. Every kill
 * is reported through KillEnemy; once all the enemies of the wave are spawned and killed, or a
 * boss calls NextLevel, the next level starts after delayBetweenWaves. While a skill slows time
 * the mediators set rate, and the timer runs rate times faster so the waves keep their pace.
 * GameOverScript stops the spawning by disabling this component.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
	public static Spawner instance;

	public GameObject[] enemies;
	public Transform player;
	public float spawnDistance;
	public float spawnDelay = 1.5f;
	public float delayBetweenWaves = 2f;

	public int currentLevel = 1;
	public int numberEnemyKilled;
	public float rate = 1;

	private WaveInfo waveInfo;
	private int numberEnemyInWave;
	private int numberEnemySpawned;
	private float timer;
	private Vector3 originalPosition;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		if (player == null)
		{
			player = GameObject.FindGameObjectWithTag("Player").transform;
		}
		originalPosition = transform.position;
		waveInfo = new WaveInfo(currentLevel);
		StartWave();
	}

	void Update()
	{
		if (numberEnemySpawned < numberEnemyInWave)
		{
			timer -= Time.deltaTime * rate;
			if (timer <= 0)
			{
				timer = spawnDelay;
				GenEnemy(waveInfo.GetRandomTypeEnemyInLevel());
			}
		}
		else if (numberEnemyKilled >= numberEnemyInWave)
		{
			// A boss never reports a kill; its wave ends when it calls NextLevel.
			NextLevel();
		}
	}

	public void KillEnemy()
	{
		numberEnemyKilled++;
	}

	public void NextLevel()
	{
		currentLevel++;
		waveInfo.NextLevel();
		StartWave();
		Debug.Log("wave" + currentLevel);
	}

	private void StartWave()
	{
		numberEnemyInWave = waveInfo.GetNumEnemyInWave();
		numberEnemySpawned = 0;
		numberEnemyKilled = 0;
		timer = delayBetweenWaves;
	}

	private void GenEnemy(int type)
	{
		numberEnemySpawned++;
		Vector3 spawnPosition;
		Quaternion rotation;
		// Random.Range with ints excludes the max, so side is 0 (the hero's right) or 1 (his left).
		int side = Random.Range(0, 2);
		if (side == 0)
		{
			spawnPosition = new Vector3(player.position.x + spawnDistance, originalPosition.y, originalPosition.z);
			rotation = Quaternion.Euler(new Vector3(0, 0, 0));
		}
		else
		{
			// On the hero's left the enemy must face right, which is a 180 degree turn about Y.
			spawnPosition = new Vector3(player.position.x - spawnDistance, originalPosition.y, originalPosition.z);
			rotation = Quaternion.Euler(new Vector3(0, 180, 0));
		}
		Instantiate(enemies[type - 1], spawnPosition, rotation);
	}
}
