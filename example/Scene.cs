// The objects a scene of the game holds, with the scripts' fields filled as the editor would.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public Road Road;
    public Score Score;
    public TriggerDeath Death;
    public Collider Player;
    public ShopMoney ShopMoney;
    public Lock Lock1;
    public Lock Lock2;
    public SaveColor Red;
    public SaveColor Blue;
    public Text Money;
    public MeshRenderer SCube;
    public MeshRenderer MCube;

    /// <summary>
    /// Each Add creates an active object, so the stub sends Awake at once, before the fields set on
    /// the following lines are filled; Start, which runs on the first Engine.Run frame, is the
    /// first call that sees every reference in place.
    /// </summary>
    public Scene()
    {
        Road = Add<Road>("Road");
        // Spawned blocks go under this parent, and Screen reports its child count as the number of
        // blocks.
        Road.parent = new GameObject("Blocks").transform;
        for (int k = 0; k < 4; k++)
        {
            Road.Prefabs[k] = new GameObject("Block" + (k + 1));
            // Each prefab carries a Coin child, which Instantiate copies along with the block;
            // Coins[k] keeps the prefab's own coin.
            Road.Coins[k] = Child(new GameObject("Coin").transform, Road.Prefabs[k]).gameObject;
        }
        Score = Add<Score>("Score");
        Score.Scoretext = Add<Text>("ScoreLabel");
        Score.deathScore = Add<Text>("DeathScoreLabel");
        Score.HScoretext = Add<Text>("BestLabel");
        Death = Add<TriggerDeath>("DeathTrigger");
        Death.DeathPanell = Hidden("DeathPanel");
        Death.RekPanel = Hidden("AdPanel");
        Death.Lose = Add<AudioSource>("LoseSound");
        Player = Add<Collider>("Player");
        // The death tests expect a collider without this tag to leave the death panel hidden.
        Player.gameObject.tag = "Player";
        ShopMoney = Add<ShopMoney>("ShopMoney");
        ShopMoney.Menu = Hidden("Menu");
        ShopMoney.Shop = new GameObject("Shop");
        ShopMoney.Button = Add<AudioSource>("ButtonSound");
        Money = Add<Text>("MoneyLabel");
        // Both locks sit under Shop, so hiding Shop hides them in the hierarchy and Engine.Click
        // then ignores clicks on them.
        Lock1 = Child(Add<Lock>("Lock1"), ShopMoney.Shop);
        Lock2 = Child(Add<Lock>("Lock2"), ShopMoney.Shop);
        // Both locks write the coin count to this one shared label.
        Lock1.AllMoneyS = Lock2.AllMoneyS = Money;
        SCube = Painted("SCube", "White");
        MCube = Painted("MCube", "White");
        Red = Colour("Red");
        Blue = Colour("Blue");
    }

    public bool Send(string word)
    {
        switch (word)
        {
            case "tap": Score.Onclick(); return true;
            case "die": Death.OnTriggerEnter(Player); return true;
            case "back": ShopMoney.BackTomenu(); return true;
        }
        // Lookup is by GameObject name; a hidden lock still counts as a known word and returns
        // true, though Engine.Click does nothing for it.
        var clicked = new MonoBehaviour[] { Lock1, Lock2, Red, Blue }.FirstOrDefault(b => b.name == word);
        if (clicked == null)
        {
            return false;
        }
        Engine.Click(clicked.gameObject);
        return true;
    }

    public string Screen() =>
        $"score {Score.Scoretext.text} | best {Score.HScoretext.text} | death panel {Shown(Death.DeathPanell)} | ad panel {Shown(Death.RekPanel)}"
        + $" | money {Money.text} | Lock1 {Shown(Lock1.gameObject)} | Lock2 {Shown(Lock2.gameObject)} | SCube {SCube.material.name}"
        + $" | menu {Shown(ShopMoney.Menu)} | shop {Shown(ShopMoney.Shop)} | blocks {Road.parent.childCount}";

    /// <summary>
    /// Uses activeInHierarchy, so a lock reads hidden while its Shop parent is hidden, even if its
    /// own flag is on.
    /// </summary>
    static string Shown(GameObject o) => o.activeInHierarchy ? "shown" : "hidden";

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject Hidden(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static T Child<T>(T child, GameObject parent) where T : Component
    {
        child.transform.parent = parent.transform;
        return child;
    }

    static MeshRenderer Painted(string name, string material)
    {
        var renderer = Add<MeshRenderer>(name);
        renderer.material = new Material { name = material };
        return renderer;
    }

    SaveColor Colour(string name)
    {
        // The colour button's own material is named after the colour; SCube and MCube must already
        // be set, which is why the constructor creates the colours last.
        var colour = Painted(name, name).gameObject.AddComponent<SaveColor>();
        colour.SCube = SCube.gameObject;
        colour.MCube = MCube.gameObject;
        return colour;
    }
}
