/*
 * Accelerates a Rigidbody2D ball each frame in the direction of raw horizontal and vertical axis
 * input.
 */
using UnityEngine;

public class BallController : MonoBehaviour
{
    [SerializeField] private float speed = 5f;

    private Rigidbody2D RB;

    private void Start()
    {
        RB = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        float inputHorizontal = Input.GetAxisRaw("Horizontal");
        float inputVertical = Input.GetAxisRaw("Vertical");

        // Normalizing keeps diagonal input as fast as straight input, and zero input normalizes to
        // zero, so it adds nothing.
        RB.velocity += new Vector2(inputHorizontal, inputVertical).normalized * speed * Time.deltaTime;
    }

    private void GetUp()
    {
        
    }
}
