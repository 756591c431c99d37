/*
 * Any trigger contact adds 10 to the shared score and destroys this point object.
 */
using UnityEngine;

public class PoinManager : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("objek Diamond dihancurkan oleh " + collision.name);
        ScoreManager.Score += 10;
        Destroy(gameObject);
    }
}
