/// <summary>
/// Holds achievement and leaderboard identifier strings as constants. Lock and Score declare
/// private copies of several of these same values rather than referring to this class.
/// </summary>
public static class GPGSIds
{
    public const string achievement_boss_or_cheat = "YOUR_ACHIEVEMENT_ID_5";
    public const string achievement_first_time = "YOUR_ACHIEVEMENT_ID_7";
    public const string achievement_eazy = "YOUR_ACHIEVEMENT_ID_1";
    public const string achievement_shut_up_and_take_my_money = "YOUR_ACHIEVEMENT_ID_8";
    public const string achievement_are_you_a_tractor_driver = "YOUR_ACHIEVEMENT_ID_4";
    public const string achievement_hard = "YOUR_ACHIEVEMENT_ID_3";
    public const string achievement_normal = "YOUR_ACHIEVEMENT_ID_2";
    /// <summary>
    /// Same value as the leaderboard constant Score passes to Social.ReportScore.
    /// </summary>
    public const string leaderboard_the_best_of_the_best = "YOUR_LEADERBOARD_ID";
    /// <summary>
    /// Same value as Lock's ach2, which is reported when NeGMoney equals 2000.
    /// </summary>
    public const string achievement_they_are_all_yours = "YOUR_ACHIEVEMENT_ID_10";
}
