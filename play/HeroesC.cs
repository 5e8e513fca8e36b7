// The heroes of levels 25..35.
using UnityEngine;

public static partial class Heroes
{
	/// <summary>The hero of a level 25..35, or null for another level.</summary>
	static Hero BuildC(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			default: return null;
		}
	}
}
