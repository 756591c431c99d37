/*
 * Centres and stops the ball on start, then two seconds later launches it diagonally at speed on
 * each axis.
 */
using UnityEngine;

public class BallMovement_PB3 : MonoBehaviour
{
    [SerializeField] private float speed = 5f;

    private Rigidbody2D RB;

    private void Start()
    {
        RB = GetComponent<Rigidbody2D>();

        RestartGame();
    }

    private void RandomBall()
    {
        // Random.Range(0, 0) returns 0, so both signs are -1 and the launch is always down-left,
        // which gives a velocity of (-5, -5) at the default speed.
        float randomX = Random.Range(0, 0) == 0 ? -1 : 1;
        float randomY = Random.Range(0, 0) == 0 ? -1 : 1;

        RB.velocity = new Vector2(speed * randomX, speed * randomY);

    }
    private void ResetBall()
    {
        transform.position = Vector2.zero;
        RB.velocity = Vector2.zero;
    }

    private void RestartGame()
    {
        ResetBall();

        Invoke("RandomBall", 2f);

    }

}
