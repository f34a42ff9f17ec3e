/// <summary>
/// Holds a second set of achievement and leaderboard identifier constants. Several values repeat
/// those in GPGSIds under different names.
/// </summary>
public static class GPS
{
    /// <summary>
    /// Same value as GPGSIds.achievement_hard and Score's ach3, which is reported at a score of
    /// 100.
    /// </summary>
    public const string achievement_100 = "YOUR_ACHIEVEMENT_ID_3";
    public const string achievement_strong_nerves_or_cheat = "YOUR_ACHIEVEMENT_ID_5";
    public const string achievement_shut_up_and_take_my_money = "YOUR_ACHIEVEMENT_ID_8";
    public const string achievement_are_you_a_tractor_driver = "YOUR_ACHIEVEMENT_ID_4";
    /// <summary>
    /// Same value as Score's ach1, which is reported when the score reaches 10.
    /// </summary>
    public const string achievement_10 = "YOUR_ACHIEVEMENT_ID_1";
    public const string achievement_10_times = "YOUR_ACHIEVEMENT_ID_6";
    public const string leaderboard_the_best_of_the_best = "YOUR_LEADERBOARD_ID";
    public const string achievement_50 = "YOUR_ACHIEVEMENT_ID_2";
    public const string achievement_maybe_you_liked_this_game = "YOUR_ACHIEVEMENT_ID_7";
}
