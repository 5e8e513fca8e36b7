/*
 * Picks wave sizes and enemy type ids for the level number it tracks. Wave size comes from a fixed
 * table or from level rules, and a different rule set applies when DataScript reports random mode.
 * Some levels draw types through quota counters that only NextLevel resets.
 */
using System;
using System.Collections;

using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class WaveInfo
{
	public int currentLevel;

	/// <summary>
	/// Holds fixed wave sizes for normal mode, keyed by level. Levels 13, 14 and those above 21
	/// fall through to the rules below.
	/// </summary>
	private Hashtable tblLevel_numEnemy;

	/// <summary>
	/// These tallies count what GetRandomTypeSpecial returned in each slot during the current
	/// level.
	/// </summary>
	private int type1Count;

	private int type2Count;

	private int type3Count;

	private int count;

	public WaveInfo(int startLevel)
	{
		currentLevel = startLevel;
		tblLevel_numEnemy = new Hashtable();
		tblLevel_numEnemy.Add(1, 4);
		tblLevel_numEnemy.Add(2, 5);
		tblLevel_numEnemy.Add(3, 5);
		tblLevel_numEnemy.Add(4, 6);
		tblLevel_numEnemy.Add(5, 0);
		tblLevel_numEnemy.Add(6, 6);
		tblLevel_numEnemy.Add(7, 1);
		tblLevel_numEnemy.Add(8, 2);
		tblLevel_numEnemy.Add(9, 3);
		tblLevel_numEnemy.Add(10, 7);
		tblLevel_numEnemy.Add(11, 6);
		tblLevel_numEnemy.Add(12, 6);
		tblLevel_numEnemy.Add(15, 5);
		tblLevel_numEnemy.Add(16, 1);
		tblLevel_numEnemy.Add(17, 3);
		tblLevel_numEnemy.Add(18, 6);
		tblLevel_numEnemy.Add(19, 5);
		tblLevel_numEnemy.Add(20, 8);
		tblLevel_numEnemy.Add(21, 7);
	}

	public void NextLevel()
	{
		currentLevel++;
		SetCount(0);
		type1Count = 0;
		type2Count = 0;
		type3Count = 0;
	}

	/// <summary>
	/// Random.Range with ints excludes its max, so Range(6, 8) yields 6 or 7. Order matters: level
	/// 30 returns 1 because the multiple-of-6 test runs first, while level 45 reaches the
	/// multiple-of-15 test and gives 8 or 9.
	/// </summary>
	public int GetNumEnemyInWave()
	{
		if (!DataScript.Instance.GetRandomMode())
		{
			if (tblLevel_numEnemy.ContainsKey(currentLevel))
			{
				return (int)tblLevel_numEnemy[currentLevel];
			}
			if (currentLevel % 6 == 0 && currentLevel > 20)
			{
				return 1;
			}
			if (currentLevel % 15 == 0)
			{
				if (currentLevel < 25)
				{
					return Random.Range(6, 8);
				}
				if (Random.value < 0.5f)
				{
					return 8;
				}
				return 9;
			}
			if (currentLevel < 20)
			{
				return Random.Range(6, 8);
			}
			if (currentLevel < 30)
			{
				return Random.Range(9, 12);
			}
			return Random.Range(12, 14);
		}
		if (currentLevel % 8 == 0)
		{
			return 1;
		}
		if (currentLevel < 10)
		{
			return Random.Range(5, 8);
		}
		if (currentLevel < 20)
		{
			return Random.Range(7, 10);
		}
		if (currentLevel < 30)
		{
			return Random.Range(9, 12);
		}
		return Random.Range(12, 14);
	}

	/// <summary>
	/// Returns one type id per call. For level 6, a single draw below 0.1 gives type 5 and below
	/// 0.5 gives type 2, otherwise type 1, which is about 10, 40 and 50 percent.
	/// </summary>
	public int GetRandomTypeEnemyInLevel()
	{
		switch (currentLevel)
		{
		case 1:
		case 2:
		case 3:
			return 1;
		case 4:
		case 5:
			return 2;
		case 6:
		{
			float chance = Random.value;
			if (chance < 0.1f)
			{
				return 5;
			}
			if (chance < 0.5f)
			{
				return 2;
			}
			return 1;
		}
		case 7:
		case 8:
		case 9:
			return 3;
		case 10:
			return 8;
		case 11:
			// Levels 11, 12 and 21 unbox their table entry, so those keys must stay in the table.
			// A missing key yields null, and the cast throws.
			return GetRandomTypeSpecial(3, 1, (int)tblLevel_numEnemy[currentLevel], 1);
		case 12:
			return GetRandomTypeSpecial(3, 2, (int)tblLevel_numEnemy[currentLevel], 2);
		case 13:
		case 14:
			return 4;
		case 15:
			return 6;
		case 16:
			return 10;
		case 17:
			return 5;
		case 18:
			return 9;
		case 19:
			return 6;
		case 20:
			return 8;
		case 21:
			return GetRandomTypeSpecial(3, 2, (int)tblLevel_numEnemy[currentLevel], 3);
		case 22:
			return 10;
		default:
		{
			// Multiples of 10 are tested first, so level 70 gives 8, not 9.
			if (currentLevel % 10 == 0)
			{
				return 8;
			}
			if (currentLevel % 7 == 0)
			{
				return 9;
			}
			float chance = Random.value;
			if (chance < 0.3f)
			{
				return 2;
			}
			return 1;
		}
		}
	}

	/// <summary>
	/// Gives exactly n1 of type1 over n calls. Once type1 has been returned n1 times, only type2
	/// follows, and after n - n1 type2 results only type1 follows. At level 11 (n 6, n1 1) a wave
	/// holds one type 3 and five type 1.
	/// </summary>
	public int GetRandomTypeSpecial(int type1, int type2, int n, int n1)
	{
		if (type1Count >= n1)
		{
			type2Count++;
			return type2;
		}
		if (type2Count >= n - n1)
		{
			type1Count++;
			return type1;
		}
		float type1Chance = 0.4f;
		float chance = Random.value;
		if (chance < type1Chance)
		{
			type1Count++;
			return type1;
		}
		type2Count++;
		return type2;
	}

	public int GetRandomTypeSpecial(int type1, int type2, int type3, int n, int n1, int n2)
	{
		int randomTwoNumber;
		// n3 is the quota left for type3 after type1 and type2 take n1 and n2.
		int n3 = n - n1 - n2;
		float chance = Random.value;
		if (type1Count >= n1)
		{
			if (type2Count >= n2)
			{
				type3Count++;
				return type3;
			}
			randomTwoNumber = GetRandomTwoNumber(type2, type3);
			if (randomTwoNumber == type2)
			{
				type2Count++;
			}
			else
			{
				type3Count++;
			}
			return randomTwoNumber;
		}
		if (type2Count >= n2)
		{
			if (type3Count >= n3)
			{
				type1Count++;
				return type1;
			}
			randomTwoNumber = GetRandomTwoNumber(type1, type3);
			if (randomTwoNumber == type1)
			{
				type1Count++;
			}
			else
			{
				type3Count++;
			}
			return randomTwoNumber;
		}
		if (type3Count >= n3)
		{
			if (type1Count >= n1)
			{
				type1Count++;
				return type1;
			}
			randomTwoNumber = GetRandomTwoNumber(type1, type2);
			if (randomTwoNumber == type1)
			{
				type1Count++;
			}
			else
			{
				type2Count++;
			}
			return randomTwoNumber;
		}
		// When no quota is full, the split is 30 percent type1, 30 percent type2 and 40 percent
		// type3.
		if (chance < 0.3f)
		{
			type1Count++;
			return type1;
		}
		if (chance < 0.6f)
		{
			type2Count++;
			return type2;
		}
		type3Count++;
		return type3;
	}

	public void SetCount(int count)
	{
		this.count = count;
	}

	/// <summary>
	/// Returns n1 when Random.value exceeds 0.4, which is about 60 percent of calls.
	/// </summary>
	public int GetRandomTwoNumber(int n1, int n2)
	{
		if (Random.value > 0.4f)
		{
			return n1;
		}
		return n2;
	}
}
