/*
 * On start the ball is centred and stopped, then two seconds later it is launched diagonally in
 * one of four random directions.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour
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
        // The int overload of Random.Range excludes its maximum, so each draw is 0 or 1 and picks
        // -1 or 1 with equal odds.
        float randomX = Random.Range(0, 2) == 0 ? -1 : 1;
        float randomY = Random.Range(0, 2) == 0 ? -1 : 1;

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
