using UnityEngine;

public class offseteditor : MonoBehaviour {
    public Material mat;
    private Vector2 v;
    private float offset;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Offset falls by one unit per second, so the texture scrolls left at a rate tied to frame
        // time, not frame count.
        offset -= Time.deltaTime;
        v.x = offset;
        // Once five units have scrolled, the counter wraps to 0; this frame still shows -5 and the
        // next frame starts near 0.
        if (offset <= -5)
        {
            v.x = -5;
            offset = 0;
        }
        mat.SetTextureOffset("_MainTex" , v);
	}
}
