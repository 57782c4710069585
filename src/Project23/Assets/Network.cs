/*
 * Turns on PlayerMan and the second child only for the local player's instance, so remote copies
 * stay passive.
 */
using UnityEngine;
using UnityEngine.Networking;

public class Network : NetworkBehaviour {
    
    void Start() {
        if (isLocalPlayer) {
            GetComponent<PlayerMan>().enabled = true;
            transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update() {
        
    }
}
