static class GameSceneBuilder { public static void Build() { } }
