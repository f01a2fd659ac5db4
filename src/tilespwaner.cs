using System.Collections.Generic;
using UnityEngine;

public class tilespwaner : MonoBehaviour
{
    [SerializeField]
    GameObject[] tile;
    Transform playertr;
    float spawnx = 0;
    private float tilelen = 75;
  
    int tos = 7;
    List<GameObject> actile;
    int tileindex=0;
    void Start()
    {
        
        
        actile = new List<GameObject>();
 
        // The first tile comes after 2.2 s and then one every second, whatever the player's
        // position.
        InvokeRepeating("sp", 2.2f, 1f);
    }

    void Update()
    {
    }
    /// <summary>
    /// Places tile[tileindex] at the next 75-unit slot along X, then advances tileindex, so prefabs
    /// are used in array order, starting again after the last.
    /// </summary>
    void sp()
    {
        GameObject go; 
 go = Instantiate(tile[tileindex]);    
        go.transform.SetParent(transform);
        go.transform.position = Vector3.right * spawnx;
        spawnx += tilelen;
        actile.Add(go);
        tileindex = (tileindex + 1) % tile.Length;
       

    }

    void deletetile(int prefabindex = -1)
    {
        Destroy(actile[0]);
        actile.RemoveAt(0);
    }
    }
