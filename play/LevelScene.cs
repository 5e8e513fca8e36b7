// Scenes 1..35, a level. (Being written.)
public static class LevelScene { public static void Build() { Kit.Clear(); } }
