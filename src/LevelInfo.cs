/*
 * Describes the enemy waves of one level. The constructor builds the EnemyInfo list for level ids
 * 1 and 2, GenEnemy advances each wave's spawn count, and IsLevelFinish compares the kill count
 * with the total number of enemies.
 */
using UnityEngine;
[System.Serializable]
public class LevelInfo

{
    public EnemyInfo[] enemies;
    private int levelId;
    public int killedEnemy;

    public LevelInfo(int id)

    {
        // Level 1 has one wave of 10 type-1 enemies at a fixed 0.8 interval. Level 2 has 2 type-1
        // and 3 type-2 enemies with wider intervals.
        switch (id)
        {
            case 1:
                enemies = new EnemyInfo[1];
                enemies[0] = new EnemyInfo(1, 0.8f, 0.8f, 10);
                break;
            case 2:
                enemies = new EnemyInfo[2];
                enemies[0] = new EnemyInfo(1, 2, 6, 2);
                enemies[1] = new EnemyInfo(2, 4, 8, 3);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Counts one spawn for each wave that CanGenEnemy allows, so several waves can advance in a
    /// single call.
    /// </summary>
    public void GenEnemy()
    {
        foreach (EnemyInfo e in enemies)
        {
            if (e.CanGenEnemy())
            {
                e.GenEnemy();
            }
        }
    }
    public int CountEnemy()
    {
        int count = 0;
        foreach (EnemyInfo e in enemies)
        {
            count += e.numberEnemyInLevel;
        }
        return count;
    }

    public void KillEnemy()
    {
        killedEnemy++;
    }

    public bool IsLevelFinish()
    {
        // Uses exact equality. For example, level 2 finishes when killedEnemy reaches 2 + 3 = 5.
        if(killedEnemy == CountEnemy())

        {
            return true;
        }
        return false;
    }
}
