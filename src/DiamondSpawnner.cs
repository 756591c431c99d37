using UnityEngine;

public class DiamondSpawnner : MonoBehaviour
{
    //variabel
    public GameObject poin;
    public float spawnrate = 15f;
    public float nextspawn;
    int randomx;
    int randomy;
    float[] PositionSpawn = { -3.18f, 3.18f };
    /// <summary>
    /// X values repeat, so each side has an equal chance; with the two Y values this gives four
    /// corner spots.
    /// </summary>
    float[] targetSpawn = { 7.16f, -7.37f, 7.16f, -7.37f };
    private Vector2 areaSpawn;

    void Update()
    {
        //validasi

        if (Time.time > nextspawn)
        {
            //logika untuk spawn
            //untuk mendapatkan nilai acak di panjang array
            randomx = Random.Range(0, targetSpawn.Length);
            //untuk mendapatkan nilai acak dari 0 sampai panjang array
            randomy = Random.Range(0, PositionSpawn.Length);
            areaSpawn = new Vector2(targetSpawn[randomx], PositionSpawn[randomy]);//fungsi menggabungkan koordinat x dan y menjadi sebuah vector

            Instantiate(poin, areaSpawn, Quaternion.identity);
            // The first diamond appears at once and then one every 15 seconds; overlapping spawns
            // can stack at the same corner.
            nextspawn = Time.time + spawnrate;
            Debug.Log(areaSpawn);
        }
    }
}
