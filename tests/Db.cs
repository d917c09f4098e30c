using System;

// Tests share one database and drive windows on one display: they run one at a time, on one thread (xunit.runner.json:
// xunit's own worker thread). Mono hands every BackgroundWorker's completion to the thread that made the first window,
// so a test that ran on another thread would wait for it in vain.

// The test database: the one that db/setup.sh makes (GALNELIN_DB names another, made the same way).
static class Db
{
    public static string Name => Environment.GetEnvironmentVariable("GALNELIN_DB") ?? "galnelin";
    public static string ConnectionString => $"Host=127.0.0.1;Port=5432;Database={Name};User Id=galnelin;Password=galnelin";
}
