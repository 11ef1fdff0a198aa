/*
 * Freezes an object while the game is not playing and restores it afterward, checking
 * GameState.isPlaying every frame. Objects with issemipause set also keep running while the static
 * semipause flag is on. On entering the pause it disables the Animator, saves the Rigidbody2D
 * velocity and constraints, and freezes all axes. While paused, it pins the transform to the saved
 * position and rotation.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public bool paused;

    public Animator animator;
    public Rigidbody2D body;
    public Vector2 velocity;
    public Vector3 position;
    public Vector3 angles;
    /// <summary>
    /// Saved on pause so the body gets its own constraints back on resume rather than FreezeAll.
    /// </summary>
    RigidbodyConstraints2D constraints;
    public static bool semipause;
    public bool issemipause;

    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
        body = GetComponent<Rigidbody2D>();
        position = transform.position;
        angles = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        if (GameState.isPlaying() || (issemipause && semipause))
        {
            if (paused)
            {
                paused = false;

                if (animator != null)
                {
                    animator.enabled = true;
                }

                if (body != null)
                {
                    body.constraints = constraints;
                    body.velocity = velocity;
                }
            }
        }
        else
        {
            if (!paused)
            {
                paused = true;


                if (animator != null)
                {
                    animator.enabled = false;
                }

                if (body != null)
                {
                    // Velocity is saved before freezing and written back on resume, so motion
                    // continues where it stopped.
                    velocity = body.velocity;
                    constraints = body.constraints;
                    body.constraints = RigidbodyConstraints2D.FreezeAll;
                }

                position = transform.position;
                angles = transform.eulerAngles;
            }
            else
            {
                // Reapplied every paused frame, which undoes any movement from other scripts.
                transform.position = position;
                transform.eulerAngles = angles;
            }
        }
    }
}
