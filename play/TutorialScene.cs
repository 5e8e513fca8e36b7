// The tutorial level. (Being written.)
public static class TutorialScene { public static void Build() { Kit.Clear(); } }
