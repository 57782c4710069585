using UnityEngine;

public class PlayerHealth : MonoBehaviour {

    public int health;

    // Use this for initialization
    void Start() {
        // Start overwrites any Inspector value, so one hit is enough to kill.
        health = 1;
    }

    // Update is called once per frame
    void Update() {
        if (health < 1) {
            Destroy(gameObject);
        }
    }
}
