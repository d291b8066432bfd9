/*
 * Moves a trash can back and forth along x between leftPoint and rightPoint by setting its
 * Rigidbody2D velocity every frame, keeping whatever vertical velocity it already has. The
 * horizontal speed is moveSpeed, except when Current Shooter is 6; then a fixed speed is chosen
 * from the stored TimeSpeed value. Movement stops once the MissAndDestroy found in the scene
 * reports gameOver.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TrashCanController : MonoBehaviour
{
    private MissAndDestroy myMissAndDestroy;

    public Transform leftPoint;
    public Transform rightPoint;
    public float moveSpeed;

    public Rigidbody2D trashCan;
    public bool movingRight;
    public bool canMove;

    void Start()
    {
        myMissAndDestroy = FindObjectOfType<MissAndDestroy>();
        trashCan = GetComponent<Rigidbody2D>();
        canMove = true;
    }

    void Update()
    {
        if (canMove)
        {
            if (movingRight)
            {
                // The direction flips only after the can has gone past a bound, so it can
                // overshoot by up to one frame of travel before it turns back.
                if (transform.position.x > rightPoint.position.x)
                {
                    movingRight = false;
                }
            }

            if (!movingRight)
            {
                if (transform.position.x < leftPoint.position.x)
                {
                    movingRight = true;
                }
            }

            if (movingRight)
            {
                // With shooter 6, TimeSpeed values 125, 75, 222 and 10 map to speeds 1.25, 0.75, 2
                // and 1. Any other value matches no branch, so the velocity is not written this
                // frame and the can keeps its previous motion.
                if (ObscuredPrefs.GetInt("Current Shooter") == 6)
                {
                    if (ObscuredPrefs.GetInt("TimeSpeed") == 125)
                    {
                        trashCan.velocity = new Vector3(1.25f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 75)
                    {
                        trashCan.velocity = new Vector3(0.75f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 222)
                    {
                        trashCan.velocity = new Vector3(2f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 10)
                    {
                        trashCan.velocity = new Vector3(1f, trashCan.velocity.y, 0f);
                    }
                }

                else
                {
                    trashCan.velocity = new Vector3(moveSpeed, trashCan.velocity.y, 0f);
                }
            }

            else
            {
                if (ObscuredPrefs.GetInt("Current Shooter") == 6)
                {
                    if (ObscuredPrefs.GetInt("TimeSpeed") == 125)
                    {
                        trashCan.velocity = new Vector3(-1.25f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 75)
                    {
                        trashCan.velocity = new Vector3(-0.75f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 222)
                    {
                        trashCan.velocity = new Vector3(-2f, trashCan.velocity.y, 0f);
                    }

                    else if (ObscuredPrefs.GetInt("TimeSpeed") == 10)
                    {
                        trashCan.velocity = new Vector3(-1f, trashCan.velocity.y, 0f);
                    }
                }

                else
                {
                    trashCan.velocity = new Vector3(-moveSpeed, trashCan.velocity.y, 0f);
                }
            }

            // This check comes after the speed is set, so game over takes effect in the same
            // frame: the x velocity goes to 0 and movingRight is cleared. This repeats every frame
            // while canMove stays true.
            if (myMissAndDestroy.gameOver)
            {
                movingRight = false;
                trashCan.velocity = new Vector3(0f, trashCan.velocity.y, 0f);
            }
        }
    }
}
