/*
 * Drives a networked player: the local player steers with the horizontal and vertical axes,
 * collects pebbles by touching them, and fires them with Space through a server command that
 * spawns a moving projectile.
 */
using UnityEngine;
using UnityEngine.Networking;

public partial class PlayerMan : NetworkBehaviour {

    float x;
    float y;
    public float moveSpeed;
    public float rotateSpeed;
    public int pebbles;
    public Transform shootPos;
    private Transform HostT;
    public float shootSpeed;
    /// <summary>
    /// Static, so it is shared by every PlayerMan in the process: only the first client instance to
    /// start is moved to the hostT marker and given 100 pebbles.
    /// </summary>
    static bool host;
    public Canvas text;
    public GameObject pebble;

    void Start() {
        if (isClient && !host) {
            HostT = GameObject.FindGameObjectWithTag("hostT").transform;
            transform.position = HostT.position;
            transform.rotation = HostT.rotation;
            host = true;
          
            pebbles = 100;
        }
    }

    void Update() {
        // Remote copies of other players neither read input nor move.
        if (!isLocalPlayer) { return; }
        if (isLocalPlayer) {
            transform.GetChild(1).gameObject.SetActive(true);
        }

        x = Input.GetAxisRaw("Horizontal");
        y = Input.GetAxisRaw("Vertical");


        transform.Rotate(0, x * rotateSpeed * Time.deltaTime, 0);
        transform.Translate(0, 0, y * moveSpeed * Time.deltaTime);

        if (Input.GetKeyDown(KeyCode.Space)) {
            CmdShoot(pebble);
        }
    }

    void OnTriggerEnter(Collider other) {
        string tag = other.tag;
        // Picking up a pebble adds one shot.
        if (tag.Equals("Pebble")) {
            pebbles++;
            Destroy(other.gameObject);
        }
        if (tag.Equals("end")) {
            GetComponent<MeshRenderer>().material.color = Color.yellow;
            text.enabled = true;
        }
    }


    [Command]
    void CmdShoot(GameObject weapon) {
        if (pebbles > 0) 
        {
            GameObject projectile;
           
            // Runs on the server; spawning makes the projectile appear on clients, and it is
            // removed after two seconds.
            projectile = Instantiate(pebble, shootPos.position, transform.rotation);
            projectile.GetComponent<WeaponMan>().speed = shootSpeed;
            NetworkServer.Spawn(projectile);
            pebbles--;
            Destroy(projectile, 2.0f);
        }

    }

    public override void OnStartLocalPlayer() {
        GetComponent<MeshRenderer>().material.color = Color.cyan;
    }
}
