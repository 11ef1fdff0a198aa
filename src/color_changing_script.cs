using UnityEngine;

public class color_changing_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
        color_swap();
	}

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// color_swap and color_swap1 invoke each other, so the sprite swaps between cyan and yellow
    /// every 0.5 s for as long as it exists.
    /// </summary>
    public void color_swap()
    {
        GetComponent<SpriteRenderer>().color = Color.cyan; //make the sprite
        Invoke("color_swap1", .5f);//wait half a sec
    }


    
    public void color_swap1()
    {
        GetComponent<SpriteRenderer>().color = Color.yellow; //make the sprite
        Invoke("color_swap", .5f);//wait half a sec, which loops back to the color_swapper and back to color_swap
    }



}
