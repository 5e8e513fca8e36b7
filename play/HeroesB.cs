// The heroes of levels 13..24.
using UnityEngine;

public static partial class Heroes
{
	/// <summary>The hero of a level 13..24, or null for another level.</summary>
	static Hero BuildB(int level, Transform controls, float x, float y)
	{
		switch (level)
		{
			default: return null;
		}
	}
}
