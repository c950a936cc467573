/*
 * Keeps a companion NPC near its owning character by steering a NavMeshAgent. Init places it at a
 * random spot behind the owner and sets up the agent. Each Update then runs UpdateState,
 * UpdateMove and FixedUpdateMove in that order. Distances are measured as the squared navmesh path
 * length, with the straight-line length used when no complete path exists. An Idle/Follow state
 * sits above a finer move state: moving out of StopDistance starts following, coming back inside
 * lets the agent finish its last walk, and arriving there returns it to Idle.
 */
using Shark;
using UnityEngine;
using UnityEngine.AI;

namespace Games.LogicObj
{
    /// <summary>
    ///  任务NPC 随从小怪
    /// </summary>
    public class Obj_NpcMission : ComponentBase
    {
        /// <summary>
        /// Toggled by SetModelActive; if it is left null, visibility is never changed.
        /// </summary>
        public GameObject NpcMissionModel;    //模型父物体节点

        public float StopDistance = 4.0f;   //主角到npc的距离
        public float MoveDistance = 2.0f;   //主角背后停止移动的位置
        public float PatrolDistance = 3f;  //巡逻距离

        /// <summary>
        /// Owning character; it stays null until Init succeeds, and a null value makes the next
        /// Update destroy this object.
        /// </summary>
        Obj_Character m_ObjChar;
        private State m_State = State.Idle;
        /// <summary>
        /// Starts as Follow while m_State starts as Idle; afterwards it changes only through
        /// SetMoveState.
        /// </summary>
        private MoveState m_MoveState = MoveState.Follow;
        private Tab_CharSoul m_CharSoul;
        private Transform m_ObjTrans;
        private NavMeshAgent m_MeshAgent;           //NavMeshAgent组件
        /// <summary>
        /// Created once in Awake and refilled by every GetVector3sqrMagnitude call.
        /// </summary>
        private NavMeshPath m_Path;                 //NavMeshPath
        /// <summary>
        /// Refreshed only in the Follow move state; None and ReadyStop apply the last stored value
        /// as the agent destination again.
        /// </summary>
        Vector3 MoveTargetPos = Vector3.zero;       //移动目标点
        private float MoveSpeed { get { return m_ObjChar.BaseAttr.MoveSpeed; } }

        enum State
        {
            Idle,
            Follow,
        }
        private enum MoveState
        {
            None,
            Follow,
            ReadyStop,
        }

        public override void Awake()
        {
            m_Path = new NavMeshPath();
            m_ObjTrans = transform;
        }

        public override void Update()
        {
            // Covers both an object that was never initialised and one whose Init found no model
            // data.
            if (m_ObjChar == null)
            {
                Destroy(gameObject);
                return;
            }

            UpdateState();
            UpdateMove();

            // Called from Update, so the follow and teleport checks run once per rendered frame,
            // not on the physics step.
            FixedUpdateMove();
        }

        private void UpdateState()
        {
            if (m_ObjChar == null)
                return;

            switch (m_State)
            {
                case State.Idle:
                    Vector3 objBasePosition = m_ObjChar.ObjTransform.position;
                    //计算和主角之间的导航距离
                    float sqrDistance = GetVector3sqrMagnitude(objBasePosition, m_ObjTrans.position);
                    // Squares are compared to skip a square root; with StopDistance 4, following
                    // starts once the path is longer than 4, which is 16 squared.
                    if (sqrDistance > StopDistance * StopDistance)
                    {
                        SetState(State.Follow);
                    }
                    break;
            }
        }

        private void UpdateMove()
        {
            if (m_MoveState == MoveState.None)
                return;

            // The stopping distance is always 0, so this fires within 0.01 of the destination and
            // ends the follow through Idle, which stops the agent.
            if (Vector3.Distance(m_ObjTrans.position, m_MeshAgent.destination) < 0.01f + m_MeshAgent.stoppingDistance)
            {
                SetState(State.Idle);
            }
        }

        /// <summary>
        /// 计算到目标的路径长度平方
        /// </summary>
        private float GetVector3sqrMagnitude(Vector3 from, Vector3 to)
        {
            float pathLength = 0;
            Vector3 last = from;
            bool pathVaild = false;
            if (NavMesh.CalculatePath(from, to, NavMesh.AllAreas, m_Path))
            {
                if (m_Path.status == NavMeshPathStatus.PathComplete)
                {
                    // Adds up the segments from the start through each corner; corners (0,0,0),
                    // (3,0,0) and (3,4,0) give 0+3+4 = 7, returned as 49, where the straight line
                    // would give 25.
                    for (int i = 0; i < m_Path.corners.Length; i++)
                    {
                        pathLength += Vector3.Distance(last, m_Path.corners[i]);
                        last = m_Path.corners[i];
                    }
                    pathVaild = true;
                }
            }
            // A failed or partial path uses the straight-line distance instead, so unreachable
            // positions still get a usable value.
            if (!pathVaild)
            {
                pathLength = (from - to).magnitude;
            }
            return pathLength * pathLength;
        }

        private void SetState(State state)
        {
            if (m_ObjChar == null)
                return;

            m_State = state;
            switch (m_State)
            {
                case State.Idle:
                    SetMoveState(MoveState.None);
                    break;
                case State.Follow:
                    SetMoveState(MoveState.Follow);
                    break;
            }
        }
        
        private void SetMoveState(MoveState state)
        {
            m_MoveState = state;
            // Never changed below, so every move state leaves the agent with a zero stopping
            // distance.
            float stoppingDistance = 0;
            switch (state)
            {
                case MoveState.Follow:
                    MoveTargetPos = GetPosition((m_ObjChar.ObjTransform.position));
                    break;
            }
            // An agent that is off the navmesh is enabled and its transform is moved to a sampled
            // point before a destination is set.
            if (!m_MeshAgent.isOnNavMesh)
            {
                m_MeshAgent.enabled = true;
                m_ObjTrans.position = GetPosition(m_ObjTrans.position);
            }
            // Set again on every call; in Follow this happens every frame while the owner is out
            // of range, so the target keeps up with the moving owner.
            m_MeshAgent.destination = MoveTargetPos;
            m_MeshAgent.stoppingDistance = stoppingDistance;

            m_MeshAgent.isStopped = false;
            if (m_MoveState == MoveState.None)
            {
                m_MeshAgent.isStopped = true;
            }
        }

        /// <summary>
        /// 初始化生成伙伴小怪(班长 小妹)
        /// </summary>
        /// <param name="obj">主控</param>
        public void Init(GameObject go, Obj_Character obj, Tab_CharSoul data, bool bHide)
        {
            // Without data nothing is set, so m_ObjChar stays null and the next Update destroys
            // this object.
            if (data == null)
                return;

            m_ObjTrans = transform;
            m_ObjChar = obj;
            m_CharSoul = data;

            Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelId);

            if (modelData == null)
            {
                // Clearing the owner makes the next Update destroy this object.
                m_ObjChar = null;
                return;
            }

            //设置绝对位置
            m_ObjTrans.position = GetPosition(GetStopPosition());
            //初始化朝向
            m_ObjTrans.forward = m_ObjChar.ObjTransform.forward;

            // Reuses an agent already on the GameObject and adds one only when none is present.
            if (m_MeshAgent == null)
            {
                m_MeshAgent = gameObject.GetComponent<NavMeshAgent>();
                if (m_MeshAgent == null)
                {
                    m_MeshAgent = gameObject.AddComponent<NavMeshAgent>();
                }
            }
            if (null != m_MeshAgent)
            {
                m_MeshAgent.enabled = true;
                m_MeshAgent.speed = 0;
                m_MeshAgent.radius = 0f;
                // Divides by the x scale, so that scale must not be zero; a scale of 2 gives a
                // height of 1.
                m_MeshAgent.height = 2f / gameObject.transform.localScale.x;
                m_MeshAgent.angularSpeed = 10000;
                m_MeshAgent.acceleration = 10000;
                m_MeshAgent.angularSpeed = 30000;
                m_MeshAgent.autoRepath = false;
                m_MeshAgent.autoBraking = true;
            }

            SetModelActive(!bHide);

            //从站在玩家背后再开始陆续移动
            m_MeshAgent.speed = MoveSpeed;
        }

        //获取停止位置
        private Vector3 GetStopPosition()
        {
            // Random.Range with floats includes both ends, so the defaults give a distance from 2
            // to 4; for example, 3 puts the NPC 3 units straight behind the owner.
            float reangeDistance = UnityEngine.Random.Range(MoveDistance, StopDistance);
            Vector3 setPostion = m_ObjChar.ObjTransform.position + (-m_ObjChar.ObjTransform.forward * reangeDistance);

            return setPostion;
        }

        public void SetModelActive(bool bActive)
        {
            // Does nothing when the node is missing or is already in the requested state.
            if (NpcMissionModel == null)
                return;

            if (NpcMissionModel.activeSelf == bActive)
                return;

            NpcMissionModel.SetActive(bActive);
        }

        private void FixedUpdateMove()
        {
            if (m_ObjChar == null)
                return;

            if (m_CharSoul == null)
                return;
            Vector3 objBasePosition = m_ObjChar.ObjTransform.position;

            float sqrDistance = GetVector3sqrMagnitude(objBasePosition, m_ObjTrans.position);

            // The fixed 10-unit limit is separate from StopDistance; beyond it the NPC is
            // teleported instead of walking, and the follow logic is skipped for this frame.
            if (sqrDistance > 10.0f * 10.0f)
            {
                ResetPosition();
                return;
            }

            //-------------- Follow Update --------------------- 
            if (m_State != State.Follow)
                return;

            // ReadyStop keeps the old destination so the agent completes its last walk; if the
            // owner moves out of range again, Follow resumes with a new target.
            if (m_MoveState == MoveState.ReadyStop)
            {
                if (sqrDistance > StopDistance * StopDistance)
                {
                    SetMoveState(MoveState.Follow);
                }
            }
            else if (m_MoveState == MoveState.Follow)
            {
                //距离足够近就停止移动,否则继续移动
                if (sqrDistance < StopDistance * StopDistance)
                {
                    // MoveTargetPos is not updated here, so UpdateMove later sees the arrival and
                    // returns the NPC to Idle.
                    SetMoveState(MoveState.ReadyStop);
                }
                else
                    SetMoveState(MoveState.Follow);
            }
        }

        //计算距离时 先计算当前位置是否在寻路导航上有值
        private Vector3 GetPosition(Vector3 pos)
        {
            return GameManager.gameManager.ActiveScene.GetNavSamplePosition(pos);
        }

        public void ResetPosition()
        {
            if (m_MeshAgent != null)
            {
                // The agent is stopped and disabled while the transform is moved, then enabled
                // again at the new spot; m_State and m_MoveState stay as they were, and m_ObjChar
                // must be set.
                m_MeshAgent.isStopped = true;
                m_MeshAgent.enabled = false;
            }
            m_ObjTrans.position = GetPosition(GetStopPosition());
            m_ObjTrans.forward = m_ObjChar.ObjTransform.forward;
            if (m_MeshAgent != null)
            {
                m_MeshAgent.enabled = true;
            }
        }
    }
}
