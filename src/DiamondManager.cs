/*
 * Any trigger contact adds 50 to the shared score and destroys this diamond.
 */
using UnityEngine;

public class DiamondManager : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("objek Diamond dihancurkan oleh " + collision.name);
        ScoreManager.Score += 50;
        Destroy(gameObject);
    }
}
