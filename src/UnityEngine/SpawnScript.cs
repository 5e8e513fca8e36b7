/*
 * Spawns enemy waves: every frame each EnemyInfo of the current LevelInfo is asked whether it may
 * spawn, and if so a coroutine waits a random time and creates that enemy beside the player. A
 * finished level is replaced by a LevelInfo for the next number.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class SpawnScript : MonoBehaviour
	{
		public Transform[] spawnPoints;
		public int currentLevel;
		public GameObject[] enemies;
		public LevelInfo level;
		public bool isLevelComplete;
		private Vector3 spawnPosition;
		private Vector3 originalPosition;
		public float deltaX;
		public Transform player;

		private void Start()
		{
			currentLevel = 1;
			level = new LevelInfo(currentLevel);
			isLevelComplete = false;
			originalPosition = transform.position;
		}

		private void Update()
		{
			GenAllEnemy();
		}

		public void GenAllEnemy()
		{
			foreach (EnemyInfo enemyInfo in level.enemies)
			{
				if (enemyInfo.CanGenEnemy())
				{
					// Marked before the coroutine starts and cleared in GenEnemy once the enemy
					// exists.
					enemyInfo.isSpawnming = true;
					// GetType here is EnemyInfo's own int type, 1-based: type 1 uses enemies[0]
					// and level.enemies[0].
					StartCoroutine(SpawnObject(enemyInfo.GetType(), enemyInfo.timeMin, enemyInfo.timeMax));
					enemyInfo.GenEnemy();
				}
			}

			if (level.IsLevelFinish())
			{
				NextLevel();
			}
		}

		public void NextLevel()
		{
			currentLevel++;
			level = new LevelInfo(currentLevel);
			Debug.Log("wave" + currentLevel);
		}

		public void KillEnemy()
		{
			level.KillEnemy();
		}

		private System.Collections.IEnumerator SpawnObject(int type, float timeMin, float timeMax)
		{
			float delay = Random.Range(timeMin, timeMax);
			yield return new WaitForSeconds(delay);

			GenEnemy(type);
		}

		public void GenEnemy(int type)
		{
			// id 0 spawns deltaX to the right of the player and id 1 to the left; with more than
			// two spawn points, other ids reuse the previous spawnPosition.
			int id = Random.Range(0, spawnPoints.Length);
			if (id == 0)
			{
				spawnPosition = new Vector3(player.position.x +deltaX, originalPosition.y,originalPosition.z );
			}
			else if (id == 1)
			{
				spawnPosition = new Vector3(player.position.x - deltaX, originalPosition.y,originalPosition.z );
			}
			GameObject enemy = Instantiate(enemies[type - 1], spawnPosition,spawnPoints[id].rotation) as GameObject;
			enemy.SendMessage("SetDirection", id == 0 ? "right" : "left");
			level.enemies[type - 1].isSpawnming = false;
		}


	}
}
