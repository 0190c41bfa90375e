/*
 * Animates a test model by state. Idle spins it about the z axis each frame, Hit tilts it back
 * over two seconds and then returns to Idle, and Attack grows the parent's scale over four
 * seconds. Each SetTo method resets the rotation and parent scale first.
 */
using UnityEngine;

public class TestDiabloController : MonoBehaviour {

    private float accumulatedTime;

    private EnemyState currentDiabloState = EnemyState.Idle;

    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {

        if(currentDiabloState == EnemyState.Idle)
        {
            // Turns 5 degrees per frame, so speed depends on frame rate.
            this.transform.Rotate(new Vector3(0 , 0, 1), 5);
        }
        else if(currentDiabloState == EnemyState.Hit)
        {
            accumulatedTime += Time.deltaTime;

            if(accumulatedTime > 2)
            {
                accumulatedTime = 2;
                
                currentDiabloState = EnemyState.Idle;
            }

            // The tilt eases from -110 to -90 degrees over 2 seconds, ending at the angle
            // ResetTransform sets.
            this.transform.localRotation = Quaternion.Euler(-110 + 20f*accumulatedTime/2, -180, 0);
        }
        else if(currentDiabloState == EnemyState.Attack)
        {
            accumulatedTime += Time.deltaTime;
            // Scale grows from 1 to 2 over 4 seconds and then holds at 2 while the state stays
            // Attack.
            float upValue = 1f + Mathf.Min((accumulatedTime / 4f), 1f);
            transform.parent.localScale = new Vector3(upValue,upValue,upValue);
        }
        else if(currentDiabloState == EnemyState.Dead)
        {

        }
    }


    public void SetToIdle()
    {
        this.currentDiabloState = EnemyState.Idle;
        ResetTransform();
    }

    public void SetToHit()
    {
        // A hit is ignored during Attack, so the growing scale is not reset.
        if(currentDiabloState != EnemyState.Attack)
        {
            ResetTransform();
            
            currentDiabloState = EnemyState.Hit;
            
            accumulatedTime = 0f;
        }
    }

    public void SetToAttack()
    {
        ResetTransform();
        currentDiabloState = EnemyState.Attack;
        accumulatedTime = 0f;
    }


    private void ResetTransform()
    {
        this.transform.localRotation = Quaternion.Euler(-90,-180,0);

        this.transform.parent.localScale = new Vector3(1f, 1f, 1f);
    }
}
