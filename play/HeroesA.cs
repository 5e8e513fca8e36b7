// The heroes of levels 2..12.
using UnityEngine;

public static partial class Heroes
{
	/// <summary>The hero of a level 2..12, or null for another level.</summary>
	static Hero BuildA(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			default: return null;
		}
	}
}
