/*
 * Charge-and-release jump: holding space or the left mouse button builds extra force, releasing
 * applies it up and forward, and dropping below y -2 ends the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public Rigidbody playerRigidBody;
    public Image chargeBar;
    public GameObject gameOverPanel;

    private float minValue = 50;
    private float maxAdditiveValue = 200;
    private float additiveValue = 0;
    private float finalValue = 0;
    private float timeMax = 2;
    private float time = 0;

    public bool gameOver = false;

    private void InitiateJump()
    {
        finalValue = minValue;
        additiveValue = 0;
    }

    private void ChargeJump()
    {
        if(additiveValue <= maxAdditiveValue)
        {
            // Grows 100 per held second; charging stops once time passes timeMax (2), so it tops
            // out near 200, matching maxAdditiveValue.
            additiveValue = time * 100;
        }
        // Fill runs 0 to 1, e.g. one second held gives 100/200 = 0.5.
        chargeBar.fillAmount = additiveValue/maxAdditiveValue;
    }

    private void Jump()
    {
        // Equal push on y and z, from 50 up to about 250; a one second hold pushes 150 on each.
        playerRigidBody.AddForce(0f, finalValue + additiveValue, finalValue + additiveValue);
    }
    
    private void GameOver()
    {
        Debug.Log("Game Over.");
        gameOverPanel.SetActive(true);
        // Kinematic with no gravity freezes the body so it stops falling after game over.
        playerRigidBody.useGravity = false;
        playerRigidBody.isKinematic = true;
        gameOver = true;
    }

    private void Start()
    {
        gameOverPanel.SetActive(false); 
    }

    private void Update()
    {
        //if you press down the mouse button, initiate jump
        if (Input.GetKeyDown("space") || Input.GetMouseButtonDown(0))
        {
            InitiateJump();
        }
        //while you keep holding down the mouse button...
        if (Input.GetKey("space") || Input.GetMouseButton(0))
        {
            //increase time
            time += Time.deltaTime;
            if (time > timeMax)
            {
                Debug.Log("Maximum Reached");
            }
            //if time is less than it should be...
            if(time <= timeMax)
            {
                //become charged
                ChargeJump();
            }
        }
        //when you release the mouse button
        if (Input.GetKeyUp("space") || Input.GetMouseButtonUp(0))
        {
            Jump();
            time = 0;
        }

        // The gameOver flag stops GameOver from running again every frame while below the line.
        if (transform.position.y <= -2 && !gameOver)
        {
            this.GameOver();
        }
    }
}
