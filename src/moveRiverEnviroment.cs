/*
 * Every 8 seconds, starting after 8 seconds, finds the spawned player object. Once the player is
 * more than 30 units ahead along z, this object jumps 150 units forward.
 */
using UnityEngine;

public class moveRiverEnviroment : MonoBehaviour {
	public GameObject player;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("updatePosition", 8.0f, 8.0f);
	}
	void Update () {
	
	}
    void updatePosition()
    {
        player = GameObject.Find("Player(Clone)");
        if (player != null)
        {
            if (player.transform.position.z > this.transform.position.z + 30)
            {
                // Example: at z 0 with the player at z 31, this object moves to z 150.
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 150);
            }
            else
            {
                return;
            }            
        }

    }

		
}
