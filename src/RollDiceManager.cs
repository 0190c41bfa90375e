/*
 * Rolls a physics die so that it ends on a chosen number. A hidden first throw, fast-forwarded
 * from a random pose and impulse, finds which face lands on top. The face materials are then
 * assigned so that face shows the requested value and paired faces sum to length+1. A visible
 * second throw replays the same start pose, impulse and spin, so SecondRoll depends on the
 * localAngle and force set by FirstRoll. alreadyRollForPrepare blocks new requests from the first
 * throw until the second one finishes.
 */
using System;
using System.Collections;
using UnityEngine;

public class RollDiceManager : MonoBehaviour
{
    public GameObject theDice;
    public MeshRenderer[] theNums;
    public Material[] materials;
    public int maxPower = 4;

    /// <summary>
    /// Waited in scaled time, so at timeScale 99 the default 10 seconds passes in about a tenth of
    /// a real second, and at 4 in 2.5.
    /// </summary>
    public float waitAcimationTime = 10f;
    
    //是否可以掷骰子（等从外面预设好骰子就可以掷了）
    private bool canRoll;
    public bool CanRoll { get { return canRoll; } }

    public bool autoContinue = true;
    public Action rollStarted;
    public Action rollEnded;
    
    private Vector3 localPos;
    private Vector3 localAngle;
    private Vector3 force;
    
    private bool alreadyRollForPrepare;
    /// <summary>
    /// Set from outside to request one roll of a random value 1..6 on the next Update; it is
    /// cleared at once so it fires only once.
    /// </summary>
    public bool toRoll;
    void Start()
    {
        localPos = theDice.transform.localPosition;
    }
    void Update()
    {
        if (toRoll)
        {
            toRoll = false;
            RollTheDiceForPrepare(UnityEngine.Random.Range(0,6)+1);
        }
    }
    
    public void RollTheDiceForPrepare(int num)
    {
        if(alreadyRollForPrepare)
        {
            return;
        }
        alreadyRollForPrepare = true;
        Debug.Log(num);
        StartCoroutine(FirstRoll(num));
    }
    IEnumerator FirstRoll(int num)
    {
        // Speeds up the hidden first throw; the waits below use scaled time, so they shrink too.
        Time.timeScale = 99;
        yield return new WaitForSeconds(0.1f);

        for (int i = 0; i < theNums.Length; i++)
            theNums[i].enabled = false;


        localAngle = new Vector3(UnityEngine.Random.value * 360, UnityEngine.Random.value * 360, UnityEngine.Random.value * 360);
        // Integer Random.Range excludes its upper bound, so with maxPower 4 the multiplier is 1, 2
        // or 3.
        force = new Vector3(UnityEngine.Random.Range(-1, 1f), UnityEngine.Random.Range(-1, 1f), UnityEngine.Random.Range(-1, 1f)) * UnityEngine.Random.Range(1,maxPower);
        

        theDice.transform.localPosition = localPos;
        theDice.transform.localEulerAngles = localAngle;

        theDice.GetComponent<Rigidbody>().useGravity = true;
        theDice.GetComponent<Rigidbody>().AddForce(force, ForceMode.Impulse);
        theDice.GetComponent<Rigidbody>().angularVelocity = localAngle;

        StartCoroutine(DoNextStep(num));
    }
    IEnumerator DoNextStep(int num)
    {
        yield return new WaitForSeconds(waitAcimationTime);
        GameObject topSurface = GetTheTopSurface();
        
        int alreadyInNum = 0;

        int length = theNums.Length;
        int i = 0;
        while (i < length)
        {
            if (theNums[i].gameObject == topSurface)
            {
                break;
            }
            i++;
        }

        // No matching face, including a missed raycast that returned null: the flag is reset and
        // the same num is retried with a fresh random throw, still at timeScale 99.
        if (i == length)
        {
            Debug.LogError("no such surface :");
            alreadyRollForPrepare = false;
            RollTheDiceForPrepare(num);
            yield break;
        }

        if (i < length)
        {
            // The top face gets value num, and its partner in the pair 0/1, 2/3 or 4/5 gets
            // length+1-num through material index length-num.
            theNums[i].material = materials[num - 1];

            int x;
            if (i % 2 == 0)
            {
                x = i + 1;
            }
            else
            {
                x = i - 1;
            }
            theNums[x].material = materials[length - num];
            alreadyInNum = 2;
            // Each further pair gets the next low value, with its opposite on the partner. With
            // six faces, num 3 and top i=0: faces 0,1 get 3,4; num becomes (3+1)%3=1, so faces 2,3
            // get 1,6; then 2, so faces 4,5 get 2,5.
            while (alreadyInNum < length)
            {
                i = (i + 2) % length;
                x = (x + 2) % length;
                // Folds a value above half, such as 5 with six faces, down to its opposite 2, so
                // the step cycles over 1..length/2 only.
                if (num > length / 2)
                {
                    num = length + 1 - num;
                }
                num = (num + 1) % (length / 2);
                // A remainder of 0 stands for the last low value, length/2.
                if (num == 0)
                {
                    num = length / 2;
                }

                theNums[i].material = materials[num - 1];
                theNums[x].material = materials[length - num];
                alreadyInNum += 2;
            }
        }
        // Stops the die and restores its start pose and normal time so the replay starts from the
        // same place.
        theDice.GetComponent<Rigidbody>().useGravity = false;
        Time.timeScale = 1;
        theDice.transform.localPosition = localPos;
        theDice.transform.localEulerAngles = localAngle;

        // Enables RollDice; alreadyRollForPrepare stays true, so prepare requests are ignored
        // until SecondRoll ends.
        canRoll = true;

        // Without autoContinue the caller must call RollDice itself.
        if (autoContinue)
        {
            RollDice();
        }
    }
    
    public void RollDice()
    {
        if (!canRoll)
        {
            return;
        }
        if (rollStarted != null)
        {
            rollStarted();
        }
        StartCoroutine(SecondRoll());
    }

    IEnumerator SecondRoll()
    {
        Time.timeScale = 4;
        yield return new WaitForSeconds(0.1f);

        for (int i = 0; i < theNums.Length; i++)
            theNums[i].enabled = true;


        // Reuses the stored pose, impulse and spin of the first throw, now with the faces shown
        // and at timeScale 4.
        theDice.transform.localPosition = localPos;
        theDice.transform.localEulerAngles = localAngle;

        theDice.GetComponent<Rigidbody>().useGravity = true;
        theDice.GetComponent<Rigidbody>().AddForce(force, ForceMode.Impulse);
        theDice.GetComponent<Rigidbody>().angularVelocity = localAngle;
        
        yield return new WaitForSeconds(waitAcimationTime);

        if (rollEnded != null)
        {
            rollEnded();
        }

        //避免再次从外界调用roll方法
        canRoll = false;
        // Clearing both flags lets the next RollTheDiceForPrepare start a new cycle.
        alreadyRollForPrepare = false;

        theDice.GetComponent<Rigidbody>().useGravity = false;
        Time.timeScale = 1;
        theDice.transform.localPosition = localPos;
        theDice.transform.localEulerAngles = localAngle;
    }

    GameObject GetTheTopSurface()
    {
        // The ray starts 2 units above the die's centre and is 2 long, so it only reaches
        // colliders between there and the centre.
        Ray ray = new Ray(theDice.transform.position + Vector3.up * 2f, Vector3.down);

        RaycastHit hit;

        //只能和layer=12的对象相交
        if (Physics.Raycast(ray, out hit, 2f, 1 << 12))
        {
            //get the cube's name to know where you stand
            return hit.collider.gameObject;
        }
        Debug.LogError("居然没有检测到面？！！！");
        return null;
    }


}
