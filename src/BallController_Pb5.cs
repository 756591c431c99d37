/*
 * Moves a Rigidbody2D ball in two ways each frame. Axis input adds to its velocity, and a left
 * click sets a world-space target that the transform then glides toward until it arrives.
 */
using UnityEngine;

public class BallController_Pb5 : MonoBehaviour
{
    [SerializeField] private float speed = 4f;
    [SerializeField] private float MoveMouseSpeed = 4f;

    private Rigidbody2D RB;
    private Vector2 mousePosition;
    /// <summary>
    /// A click sets this, and it clears once the ball sits on the target; a new click during a move
    /// just replaces the target.
    /// </summary>
    private bool Move = false;



    private void Start()
    {
        RB = GetComponent<Rigidbody2D>();
        
    }

    private void Update()
    {
        KeyboardMove();
        MouseMove();
    }

    private void KeyboardMove()
    {
        float inputHorizontal = Input.GetAxisRaw("Horizontal");
        float inputVertical = Input.GetAxisRaw("Vertical");

        RB.velocity += new Vector2(inputHorizontal, inputVertical).normalized * speed * Time.deltaTime;
    }

    private void MouseMove()
    {
        

        if (Input.GetMouseButtonDown(0))
        {
            // ScreenToWorldPoint returns a Vector3, which is narrowed to a Vector2 here, dropping
            // z.
            mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Move = true;
        }
        

       if ( Move)
        {
            if ((Vector2)transform.position != mousePosition)
            {
                float moveSpeed = MoveMouseSpeed * Time.deltaTime;
                // MoveTowards never overshoots, so the last step lands exactly on the target and
                // the equality check above ends the move.
                transform.position = Vector2.MoveTowards(transform.position, mousePosition, moveSpeed);
            }
            else
            {
                Move = false;
            }
        }
    }
}
