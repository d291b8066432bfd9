/*
 * Moves a trash can back and forth between leftPoint and rightPoint at a constant moveSpeed. While
 * canMove is true it rewrites the x part of the Rigidbody2D velocity each frame, and it halts the
 * can once MissAndDestroy_BonusLvl reports gameOver.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TrashCanController_BonusLvl : MonoBehaviour
{
    private MissAndDestroy_BonusLvl myMissAndDestroy_BonusLvl;

    public Transform leftPoint;
    public Transform rightPoint;
    public float moveSpeed;

    public Rigidbody2D trashCan;
    public bool movingRight;
    public bool canMove;

    void Start()
    {
        myMissAndDestroy_BonusLvl = FindObjectOfType<MissAndDestroy_BonusLvl>();
        trashCan = GetComponent<Rigidbody2D>();
        canMove = true;
    }

    void Update()
    {
        if (canMove)
        {
            // Example: moving right past rightPoint clears movingRight, so the next check is made
            // against leftPoint. The can only turns again after dropping below leftPoint.
            if (movingRight)
            {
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
                trashCan.velocity = new Vector3(moveSpeed, trashCan.velocity.y, 0f);
            }

            else
            {
                trashCan.velocity = new Vector3(-moveSpeed, trashCan.velocity.y, 0f);
            }

            if (myMissAndDestroy_BonusLvl.gameOver)
            {
                movingRight = false;
                trashCan.velocity = new Vector3(0f, trashCan.velocity.y, 0f);
            }
        }
    }
}
