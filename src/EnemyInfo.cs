using UnityEngine;
[System.Serializable]
public class EnemyInfo 
{
    private int id;
    public float timeMin;
    public float timeMax;
    public int numberEnemyInLevel;
    public int currentEnemyGened;

    public bool isSpawnming;

    public EnemyInfo(int id, float timeMin, float timeMax, int numberEnemyInLevel)
    {
        this.timeMin = timeMin;
        this.timeMax = timeMax;
        this.numberEnemyInLevel = numberEnemyInLevel;
        this.isSpawnming = false;
        this.id = id;
    }
    /// <summary>
    /// kiểm tra xem có thể spawm enemy kế tiếp hay không
    /// </summary>
    public bool CanGenEnemy()
    {
        if (isSpawnming != true)
        {
            if (currentEnemyGened < numberEnemyInLevel)
            {
                return true;
            }
            else return false;
        }
        return false;
    }

    /// <summary>
    /// kiểm tra xem có đủ số enemy chưa
    /// </summary>
    public bool IsGenComplete()
    {
        if (currentEnemyGened == numberEnemyInLevel)
        {
            return true;
        }
        return false;
    }
    
    public int GetType()
    {
        return this.id;
    }

    public void GenEnemy()
    {
        this.currentEnemyGened++;
    }
}
