/*
 * Builds a road by spawning one random block prefab under parent every 0.1 seconds. After each
 * block it moves the spawn position one unit left and up by a height chosen for that block type.
 * Update caches the parent's child count in i, and Start stops spawning while that count is above
 * 30.
 */
using UnityEngine;

public class Road : MonoBehaviour
{
    public static Road instance;
    [Tooltip("Смещение по у1")] public float y1;
    [Tooltip("Вид блока")] public int rand;
    [Tooltip("Родительский обьект")] public Transform parent;
    [Tooltip("Монеты")] public GameObject coin;
    [Tooltip("Префабы")] public GameObject[] Prefabs = new GameObject[4];
    [Tooltip("Позиция спавна след блока")] public Vector3 CurrentPos = new Vector3(-1,0,0);
    [Tooltip("Смещение по х")] public float x = -1;
    [Tooltip("Смещение по у2")] public float y2 = 1;
    [Tooltip("Смещение по у3")] public float y3 = 2;
    [Tooltip("Смещение по у4")] public float y4 = 3;
    public GameObject[] Coins = new GameObject[4];
    public int randcoin;
    public int i;
    private void Awake()
    {
         // Start serves as the repeated spawn routine, first right away and then every 0.1
         // seconds. Unity's own Start call adds one more run.
         InvokeRepeating("Start", 0f, 0.1f);
    }

    public void Update()
    {
        // Until the first Update runs, i is 0, so early spawns pass the limit check whatever the
        // parent holds.
        i = parent.childCount;
    }

    public void Start()
    {
        // Because 30 itself passes, the parent can reach 31 children before spawning stops.
        // Spawning resumes once the count drops again.
        if (i <= 30)
        {
            // The integer Range excludes 4, giving types 0 to 3. The type indexes both Prefabs and
            // Coins and picks which of y1 to y4 is added.
            rand = Random.Range(0, 4);
            Instantiate(Prefabs[rand], CurrentPos, Quaternion.identity, parent);
            if (rand == 0)
            {
                CurrentPos += new Vector3(-1f, y1, 0);
                // Each branch shows its coin with a 1 in 4 chance, when randcoin is 0. Coins
                // entries are switched on or off rather than spawned, so only the entry matching
                // the type changes.
                randcoin = Random.Range(0, 4);
                if (randcoin == 0)
                {
                    Coins[0].SetActive(true);
                }
                else
                {
                    Coins[0].SetActive(false);
                }
            }

            else if (rand == 1)
            {
                // For example, with y2 = 1 and CurrentPos at (-1,0,0), a type-1 block moves the
                // next spawn to (-2,1,0).
                CurrentPos += new Vector3(-1f, y2, 0);
                randcoin = Random.Range(0, 4);
                if (randcoin == 0)
                {
                    Coins[1].SetActive(true);
                }
                else
                {
                    Coins[1].SetActive(false);
                }
            }

            else if (rand == 2)
            {
                CurrentPos += new Vector3(-1f, y3, 0);
                randcoin = Random.Range(0, 4);
                if (randcoin == 0)
                {
                    Coins[2].SetActive(true); 
                }
                else
                {
                    Coins[2].SetActive(false);
                }
            }

            else if (rand == 3)
            {
                CurrentPos += new Vector3(-1f, y4, 0);
                randcoin = Random.Range(0, 4);
                if (randcoin == 0) 
                {
                    Coins[3].SetActive(true);
                }
                else
                {
                    Coins[3].SetActive(false);
                }
            }
        }
    }
}
