/*
 * Scatters the assigned wall, rock and pebble prefabs once, in Start, in rows stepping forward
 * along z from this object's position, each at a random x offset.
 */
using UnityEngine;

public partial class LandscapeMan : MonoBehaviour {

    float x;
    public Transform startPos;
    public GameObject wall, rock, pebble;
    Vector3 StartPos;

    // Use this for initialization
    void Start() {
        StartPos = transform.position;
        // Five wall rows, z 15 to 75, two walls each.
        for (int i = 15; i < 90; i+=15) {
            Instantiate(wall, StartPos + new Vector3(rand(-13, 13), 0, i), Quaternion.identity);
            Instantiate(wall, StartPos + new Vector3(rand(-13, 13), 0, i), Quaternion.identity);
        }

        for (int i = 20; i < 90; i+=15) {
            Instantiate(rock, StartPos + new Vector3(rand(-17, 17), 0, i), Quaternion.identity);
            Instantiate(rock, StartPos + new Vector3(rand(-17, 17), 0, i), Quaternion.identity);
        }

        // 29 rows, z 5 to 89, five pebbles each: 145 in total.
        for (int i = 5; i < 90; i += 3) {
            for (int j = 0; j < 5; j++) {
                Instantiate(pebble, StartPos + new Vector3(rand(-19, 19), 0, i), Quaternion.identity);
            }
        }
        
        
    }

    // Update is called once per frame
    void Update() {
        StartPos = transform.position;
    }

    /// <summary>
    /// Integer overload: returns a whole number from a up to b minus one.
    /// </summary>
    float rand(int a, int b) {
        return Random.Range(a, b);
    }
}
