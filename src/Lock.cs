/*
 * Turns this object into a lock that the player clicks to unlock for 50 coins taken from
 * PlayerPrefs "AllMoney". Unlocking stores "Open" under the object's own name and hides the
 * object, so Update hides it again on later loads. Each frame Update refreshes the coin label and
 * reports an achievement when the spend total "NeGMoney" equals 2000.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class Lock : MonoBehaviour
{        
    public GameObject Lockk;
    public int AllMoney_int;
    public Text AllMoneyS;
    public int NEgMoney;   
    public void Update()
    {  
          AllMoneyS.text = PlayerPrefs.GetInt("AllMoney", 0) + "";
            if (PlayerPrefs.GetString(gameObject.name) == "Open")
            {
                gameObject.SetActive(false);
            }
        // The check is for exact equality: 2000 is 40 purchases of 50. The report repeats every
        // frame while the total stays at 2000 and this object is active.
        if (PlayerPrefs.GetInt("NeGMoney") == 2000) 
        {
            Debug.Log("Lolkek");
            GetAch(ach2);
        }
        
    }
    private const string ach1 = "YOUR_ACHIEVEMENT_ID_8";
    private const string ach2 = "YOUR_ACHIEVEMENT_ID_10";
    public void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("AllMoney") >= 50)
        {          
           GetAch(ach1);
           PlayerPrefs.SetString(this.name, "Open");
           gameObject.SetActive(false);          
           AllMoney_int = -50;
           AllMoneyS.text = AllMoney_int + "";
            PlayerPrefs.SetInt("AllMoney", PlayerPrefs.GetInt("AllMoney") - 50); 
            AllMoneyS.text = PlayerPrefs.GetInt("AllMoney") + "";
            // Adds to the running spend total that Update checks.
            PlayerPrefs.SetInt("NeGMoney", PlayerPrefs.GetInt("NeGMoney") + 50);          
            NEgMoney = 50;
        }
    }
    void GetAch(string id)
    {
        Social.ReportProgress(id, 100d, success =>  { if (success) { print("Подучено достижение:" + id); } });
    }
}
