using System;

// Tests share one database and drive windows on one display: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The test database: the one that db/setup.sh makes (GALNELIN_DB names another, made the same way).
static class Db
{
    public static string Name => Environment.GetEnvironmentVariable("GALNELIN_DB") ?? "galnelin";
    public static string ConnectionString => $"Host=127.0.0.1;Port=5432;Database={Name};User Id=galnelin;Password=galnelin";
}
