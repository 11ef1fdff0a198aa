using UnityEngine;

public class painting_script : MonoBehaviour {
	/// <summary>
	/// Colours are set in the Inspector; this component has no behaviour of its own.
	/// </summary>
	public Color[] mycolors;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
