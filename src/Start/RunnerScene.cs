static class RunnerScene { public static void Build() { } }
