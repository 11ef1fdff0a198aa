/*
 * Keeps the coin balance saved in PlayerPrefs under "coins" and shows it on every Text tagged
 * CoinText. Awake caches the labels and loads the balance, so it must run before AddCoins or
 * GrabCoins, which loop over showCoin. The static current counts coins added since the last Awake,
 * while coins tracks the saved total.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour {
    public static int coins;
    public static Text[] showCoin;
    public static Text[] currentCoin;
    public static Animator[] container;
    static int current;
	// Use this for initialization
	void Awake () {
        current = 0;
        // GetInt returns 0 when no "coins" key has been saved yet, so a first run starts at zero.
        coins = GetCoins();
        GameObject[] showCoins;
        showCoins = GameObject.FindGameObjectsWithTag("CoinText");
        showCoin = new Text[showCoins.Length];
        for (int i = 0; i < showCoins.Length; i++)
        {
            showCoin[i] = showCoins[i].GetComponent<Text>();
        }
        // When no object carries the tag, the array is not rebuilt and keeps whatever the static
        // field already held.
        if (GameObject.FindGameObjectWithTag("CurrentCoin") != null) { 
            showCoins = GameObject.FindGameObjectsWithTag("CurrentCoin");
            currentCoin = new Text[showCoins.Length];
            for (int i = 0; i < showCoins.Length; i++)
            {
                currentCoin[i] = showCoins[i].GetComponent<Text>();
            }
        }
        if (GameObject.FindGameObjectWithTag("CoinContainer") != null) {
            showCoins = GameObject.FindGameObjectsWithTag("CoinContainer");
            container = new Animator[showCoins.Length];
            for (int i = 0; i < showCoins.Length; i++)
            {
                container[i] = showCoins[i].GetComponent<Animator>();
            }
        }
        // Fills the labels once at start, so they match the saved balance before any add or spend.
        for (int i = 0; i < showCoin.Length; i++)
        {
            showCoin[i].text = coins+string.Empty;
        }

    }
    void Update()
    {
    }
    public static int GetCoins()
    {
        return PlayerPrefs.GetInt("coins");
    }
    public static int GetCurrentCoins()
    {
        return (current);
    }
    public static void AddCoins(int v)
    {
        // current is reset to zero in Awake, so it grows only for this scene's pickups, while
        // coins and the saved value keep the running total.
        current += v;
        coins += v;
        PlayerPrefs.SetInt("coins", coins);
        for (int i = 0; i < showCoin.Length; i++)
        {
            showCoin[i].text = "" + coins;
        }
    }

    /// <summary>
    /// Deducts only when the saved balance covers v; the coins field and labels follow the spend.
    /// </summary>
    public static void GrabCoins(int v)
    {
        // The check uses the saved value rather than the coins field. For example, with 50 saved,
        // GrabCoins(30) leaves 20, but GrabCoins(60) changes nothing.
        int p = PlayerPrefs.GetInt("coins");
        if (v <= p)
        {
            p -= v;
            PlayerPrefs.SetInt("coins", p);
            coins = p;
            for (int i = 0; i < showCoin.Length; i++)
            {
                showCoin[i].text = "" + coins;
            }
        }

    }
    
 }
