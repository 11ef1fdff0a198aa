using UnityEngine;

public class bonus_money : MonoBehaviour {
    public int bonus_reward;
	// Use this for initialization
	void Start () {
        // Overwrites, not adds: the last bonus_money to start decides the stored "coinadder"
        // value.
        PlayerPrefs.SetInt("coinadder", bonus_reward);
	}
	
}
