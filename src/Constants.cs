/// <summary>
/// Holds achievement and leaderboard identifier strings: five achievements and one best-kites
/// leaderboard for each level from 1 to 4. Because they are const, each use is copied into the
/// calling code at compile time, so changed values need the callers rebuilt.
/// </summary>
public static class Constants
{
    public const string achievement_3 = "ACHIEVEMENT_3_ID";
    public const string achievement_4 = "ACHIEVEMENT_4_ID";
    public const string achievement_5 = "ACHIEVEMENT_5_ID";
    public const string leaderboard_level_3_best_kites = "LEADERBOARD_LEVEL_3_ID";
    public const string achievement_2 = "ACHIEVEMENT_2_ID";
    public const string leaderboard_level_4_best_kites = "LEADERBOARD_LEVEL_4_ID";
    public const string leaderboard_level_1_best_kites = "LEADERBOARD_LEVEL_1_ID";
    public const string achievement_1 = "ACHIEVEMENT_1_ID";
    public const string leaderboard_level_2_best_kites = "LEADERBOARD_LEVEL_2_ID";
}
