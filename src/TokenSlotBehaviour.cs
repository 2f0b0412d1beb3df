using UnityEngine;

/// <summary>
/// Has no behaviour yet. It can be attached to slot objects so they can be found or identified by
/// this component type.
/// </summary>
public class TokenSlotBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
