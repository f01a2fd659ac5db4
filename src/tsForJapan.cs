/*
 * Lays randomly chosen tile prefabs end to end along X from 0, adding one whenever the
 * "player"-tagged object passes the start of the newest tile.
 */
using System.Collections.Generic;
using UnityEngine;
public class tsForJapan : MonoBehaviour
{
    [SerializeField]
    GameObject[] tile;
    Transform playertr;
    float spawnx = 0;
    float tilelen = 510.9343f;
    int tos = 1;
    List<GameObject> actile;
    void Start()
    {
        actile = new List<GameObject>();
        playertr = GameObject.FindGameObjectWithTag("player").transform;
        spawntile();
    }

    void Update()
    {
        // After Start spawnx is 510.9343, so with tos 1 the next tile spawns once the player
        // passes x 0.
        if (playertr.position.x > spawnx - tos * tilelen)
        {
            spawntile();
        }
    }
    void spawntile(int prefabindex = -1)
    {
        GameObject go;
        go = Instantiate(tile[Random.Range(0, tile.Length)]);
        go.transform.SetParent(transform);
        go.transform.position = Vector3.right * spawnx;
        spawnx += tilelen;
        actile.Add(go);
    }

    void deletetile(int prefabindex = -1)
    {
        Destroy(actile[0]);
        actile.RemoveAt(0);
    }
}
