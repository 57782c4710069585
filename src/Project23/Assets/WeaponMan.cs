/*
 * Launches a projectile forward and, on hitting a Player, destroys itself and lowers that player's
 * health.
 */
using UnityEngine;

public partial class WeaponMan : MonoBehaviour {

    public float speed;
    private Rigidbody rb;
    private GameObject player;

    // Use this for initialization
    void Start() {
        rb = GetComponent<Rigidbody>();
        player = GameObject.FindGameObjectWithTag("Player"); 
        // Scaled by the start frame's deltaTime: speed 500 at 0.02 s gives 10 units per second.
        rb.velocity = transform.forward * speed * Time.deltaTime;
    }

    // Update is called once per frame
    void Update() {

    }

    void OnCollisionEnter(Collision c) {
        if (c.transform.tag.Equals("Player")) {
            Destroy(gameObject);
            c.gameObject.GetComponent<PlayerHealth>().health--;
        }
    }
}
