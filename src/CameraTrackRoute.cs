/*
 * Moves the main camera along a linked chain of CameraTrackNode objects. Between a node and its
 * next, position and rotation are lerped over that node's timeTackToNextNode seconds. NextStep
 * turns the tween on, and Update advances it until it reaches a node flagged stopWhenTweenToHere;
 * there it stops and runs the stored callback. NextBossPoint sets that callback to itself, so the
 * camera keeps stepping from stop to stop until it stops on a node with isBossPoint, then runs the
 * caller's action once. The public booleans toSimulate, nextStep and nextBossPoint act as one-shot
 * inspector triggers, and the test helpers spawn a sample enemy at the current node's spawn point.
 */
using UnityEngine;

//这个类是用来设定相机的移动路径的
public class CameraTrackRoute : MonoBehaviour
{
    /// <summary>
    /// Must be assigned: Init dereferences it to place the camera and seed recentCameraTrackNode.
    /// </summary>
    public CameraTrackNode startCameraTrackNode;     //从start开始
    public bool toSimulate;

    public bool nextStep;
    public bool nextBossPoint;      //下一个是Boss点，如果有Boss战的话

    private GameObject testEnemyGO;

    private bool inSimulation;
    private bool inTween;

    public CameraTrackNode recentCameraTrackNode;

    private float accumulatedTime;

    private System.Action actionWhenNextStepFinished;
    private System.Action actionWhenFindBossPtCache;      //当找到了bossPoint执行的action

    /// <summary>
    /// Clears the inspector triggers so nothing fires on the first frames.
    /// </summary>
    void Awake()
    {
        this.toSimulate = false;
        this.nextStep = false;

        this.nextBossPoint = false;
    }

    // Use this for initialization
    void Start()
    {
        Init();
        // Update processes triggers and tweening only after this flag is set.
        inSimulation = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.inSimulation)
        {
            //run simulation
            if (this.nextStep)
            {
                // Resetting the trigger first makes one inspector click cause exactly one step.
                this.nextStep = false;

                if (testEnemyGO != null)
                {
                    GameObject.Destroy(testEnemyGO);
                }

                NextStep(this.TestCreateEnemy);    //设定下一步当前点转移到下一个点
            }

            if (this.nextBossPoint)
            {
                this.nextBossPoint = false;

                if (testEnemyGO != null)
                {
                    GameObject.Destroy(testEnemyGO);
                }

                NextBossPoint(this.TestActionWhenFindBossPt);
            }

            if (this.inTween)
            {
                // Clamping caps the lerp fraction at 1. For example, with a 2 s segment, 2.1 s
                // elapsed becomes 2 s and the camera lands exactly on the next node.
                accumulatedTime += Time.deltaTime;

                accumulatedTime = Mathf.Min(accumulatedTime, this.recentCameraTrackNode.timeTackToNextNode);       //需要锁住fraction
                if (this.recentCameraTrackNode.nextCameraTrackNode != null)
                {
                    TweenCamera(this.recentCameraTrackNode, this.recentCameraTrackNode.nextCameraTrackNode, accumulatedTime);
                }
                else
                {
                    // At a chain end the camera snaps to the current node. inTween stays true, so
                    // this logs every frame until Stop is called.
                    Debug.LogError("CameraTrackRoute recentCameraTrackNode.nextCameraTrackNode == null");
                    SetToCamera(this.recentCameraTrackNode);        //如果脚本本身是属于Camera的children，则其自身的localPosition才有参考意义
                }

                // On arriving, the next node becomes current and the timer resets. Any time past
                // the segment length is dropped. When the new node is not a stop, tweening
                // continues into its segment on the next frame.
                if (accumulatedTime >= this.recentCameraTrackNode.timeTackToNextNode && this.recentCameraTrackNode.nextCameraTrackNode != null)
                {
                    this.recentCameraTrackNode = this.recentCameraTrackNode.nextCameraTrackNode;

                    if (this.recentCameraTrackNode.stopWhenTweenToHere)
                    {
                        this.inTween = false;

                        // The callback may call NextStep again, as NextBossPointImpl does, which
                        // turns inTween back on before this frame ends.
                        if (this.actionWhenNextStepFinished != null)
                        {
                            this.actionWhenNextStepFinished();
                        }
                    }

                    accumulatedTime = 0;
                }
            }
        }

        if (this.toSimulate)
        {
            this.toSimulate = false;
            // Restarts from the start node. inTween and accumulatedTime are left as they were.
            Init();
            inSimulation = true;
        }
    }

    public void Init()
    {
        SetToCamera(startCameraTrackNode);
        this.recentCameraTrackNode = startCameraTrackNode;
    }

    private void SetToCamera(CameraTrackNode targetTrackNode)
    {
        targetTrackNode.SetToCamera();
    }

    //fraction,是当前区分着这个Curve的归属，是体现着相机偏移的关键因素
    private void TweenCamera(CameraTrackNode startNode, CameraTrackNode endNode, float accumulatedTime)
    {
        //计算插值点
        float timeToNextNode = startNode.timeTackToNextNode;

        // Node local values are copied straight onto the camera's local transform. Node and camera
        // positions only coincide when they share the same parent space. The fraction is
        // accumulatedTime / timeToNextNode, for example 1 s of 4 s gives 0.25.
        Vector3 targetLP = new Vector3(Mathf.Lerp(startNode.transform.localPosition.x, endNode.transform.localPosition.x, accumulatedTime / timeToNextNode),
            Mathf.Lerp(startNode.transform.localPosition.y, endNode.transform.localPosition.y, accumulatedTime / timeToNextNode),
            Mathf.Lerp(startNode.transform.localPosition.z, endNode.transform.localPosition.z, accumulatedTime / timeToNextNode));
        Camera.main.transform.localPosition = targetLP;

        Quaternion targetRot = Quaternion.Lerp(startNode.transform.localRotation, endNode.transform.localRotation, accumulatedTime / timeToNextNode);
        Camera.main.transform.localRotation = targetRot;
    }

    // -----------------------公开方法
    private void NextStep()
    {
        this.inTween = true;
    }

    //设定了下一步要干什么
    public void NextStep(System.Action inputActionWhenTweenFinished)
    {
        this.NextStep();
        this.actionWhenNextStepFinished = inputActionWhenTweenFinished;
    }

    /// <summary>
    /// Pauses without resetting accumulatedTime, so a later NextStep resumes mid-segment.
    /// </summary>
    public void Stop()
    {
        this.inTween = false;
    }
    // -----------------------公开方法结束

    public void NextBossPoint(System.Action inputActionWhenFindBossPt)
    {
        this.actionWhenFindBossPtCache = inputActionWhenFindBossPt;

        this.actionWhenNextStepFinished = this.NextBossPointImpl;
        this.NextStep();
    }

    private void TestActionWhenFindBossPt()
    {
        Debug.LogError("TestActionWhenFindBossPt");
    }

    /// <summary>
    /// Runs at each stop node. On a boss node it fires the cached action once and clears it.
    /// Otherwise it re-registers itself and steps on to the next stop.
    /// </summary>
    private void NextBossPointImpl()
    {
        Debug.LogError("NextBossPointImpl");
        if (this.recentCameraTrackNode.isBossPoint)
        {
            if (this.actionWhenFindBossPtCache != null)
            {
                this.actionWhenFindBossPtCache();
                this.actionWhenFindBossPtCache = null;
            }
        }
        else
        {
            this.actionWhenNextStepFinished = this.NextBossPointImpl;
            this.NextStep();
        }
    }

    /// <summary>
    /// Parents the enemy to the spawn point and zeroes its local transform, so it sits exactly on
    /// that point.
    /// </summary>
    private void TestCreateEnemy()
    {
        this.testEnemyGO = HelperTools.NewHero("FallenShaman_F");
        this.testEnemyGO.GetComponent<Animation>().Play("Idle");
        this.testEnemyGO.transform.parent = this.GetEnemySpawnPoint();
        this.testEnemyGO.transform.localPosition = new Vector3(0, 0, 0);
        this.testEnemyGO.transform.localRotation = Quaternion.identity;
        this.testEnemyGO.transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Falls back first to the current node's transform and then to this object's transform,
    /// logging each fallback.
    /// </summary>
    public Transform GetEnemySpawnPoint()
    {
        if (this.recentCameraTrackNode != null)
        {
            if (this.recentCameraTrackNode.enemySpawnPoint != null)
            {
                return this.recentCameraTrackNode.enemySpawnPoint;
            }
            else
            {
                Debug.LogWarning("Unexpected Result CameraTrackRoute recentCameraTrackNode.enemySpawnPoint == null name = " + this.recentCameraTrackNode.name);

                return this.recentCameraTrackNode.transform;
            }
        }
        else
        {
            Debug.LogError("Unexpected Result CameraTrackRoute recentCameraTrackNode == null");
        }

        return this.transform;
    }
}
