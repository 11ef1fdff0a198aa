using UnityEngine;

public class reverse_image_control : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Needs a "speedometer" object with a child "reverse"; otherwise this throws.
    /// </summary>
    public void reverse_enabler()
    {
        GameObject.Find("speedometer").transform.Find("reverse").gameObject.SetActive(true);

    }

    public void close_reverse_enabler()
    {
        GameObject.Find("speedometer").transform.Find("reverse").gameObject.SetActive(false);

    }
}
