using UnityEngine;

/// <summary>
/// Two or more touches are detected, but nothing is done with them.
/// </summary>
public class TouchController : MonoBehaviour {

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 1) {
           
        }
	}
}
