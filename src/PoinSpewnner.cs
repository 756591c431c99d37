/*
 * Spawns a copy of the poin prefab every spawnrate seconds, three by default. Each copy goes to a
 * random pairing of one of six x values with one of seven y values, giving 42 possible spots.
 */
using UnityEngine;

public class PoinSpewnner : MonoBehaviour

{ //variabel
    public GameObject poin;
    public float spawnrate = 3;
    /// <summary>
    /// This starts at 0, so the first spawn happens on the first frame where Time.time is above 0;
    /// each spawn then pushes it spawnrate seconds ahead.
    /// </summary>
    public float nextspawn;
    int randomx;
    int randomy;
    float[] PositionSpawn = { 3.2f, 2.4f, 1.4f, -1f, 3f, -2.5f, -3.2f };
    float[] targetSpawn = { -1f, -2f, -3.1f, 2.4f, 3.2f, 1f };
    private Vector2 areaSpawn;

    void Start()
    {

    }

    void Update()
    {
        //validasi
        if(Time.time > nextspawn)
        {
            //logika untuk spawn
            randomx = Random.Range(0, targetSpawn.Length);
            randomy = Random.Range(0, PositionSpawn.Length);
            areaSpawn = new Vector2(targetSpawn[randomx], PositionSpawn[randomy]);

            Instantiate(poin, areaSpawn, Quaternion.identity);
            nextspawn = Time.time + spawnrate;
            Debug.Log(areaSpawn);
        }
    }
}
