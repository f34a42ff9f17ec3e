/*
 * Counts clicks as the score and shows it on two labels. It reports achievements at 10, 50, 100,
 * 300 and 1000. Whenever the score beats PlayerPrefs "Highscore", it saves the new score and posts
 * it to the leaderboard. OnDisable reloads the high-score label from storage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
public class Score : MonoBehaviour
{
    [Header("Score")]
    public Text deathScore;
    public int score;
    public Text Scoretext;
    [Header("HScore")]
    public Text HScoretext;


    [Tooltip("Leaderbord")]private const string leaderboard = "YOUR_LEADERBOARD_ID";
    [Tooltip("Ach")]
    private const string ach1 = "YOUR_ACHIEVEMENT_ID_1";
    private const string ach2 = "YOUR_ACHIEVEMENT_ID_2";
    private const string ach3 = "YOUR_ACHIEVEMENT_ID_3";
    private const string ach4 = "YOUR_ACHIEVEMENT_ID_4";
    private const string ach5 = "YOUR_ACHIEVEMENT_ID_5";

    public void OnDisable()
    {
        HScoretext.text = PlayerPrefs.GetInt("Highscore", 0).ToString();
    }
    public void Onclick()
    {
        score++;
        Scoretext.text = score + "";
        deathScore.text = score + "";

        // These checks fire at most once per run, because the score rises by exactly one per
        // click. For example, the tenth click calls GetAch with ach1.
        if (score == 10)
        {
            GetAch(ach1);
        }
        if (score == 50)
        {
            GetAch(ach2);
        }
        if (score == 100)
        {
            GetAch(ach3);
        }
        if (score == 300)
        {
            GetAch(ach4);
        }
        if (score == 1000)
        {
            GetAch(ach5);
        }

        // GetInt returns 0 when no value is stored, so on a fresh install the first click records
        // a high score of 1.
        if (score > PlayerPrefs.GetInt("Highscore"))
        {
            PlayerPrefs.SetInt("Highscore", score);
            HScoretext.text = score.ToString();
            Social.ReportScore(score, leaderboard, (bool success) =>
            {
                if (success)
                {
                    print("krasava");
                }
            });
        }
    }
    void GetAch(string id)
        {
        // Reporting progress of 100 marks the achievement complete. The callback only logs on
        // success.
        Social.ReportProgress(id, 100f, success => { if (success) {print("Подучено достижение:" + id); } });
        }
}
