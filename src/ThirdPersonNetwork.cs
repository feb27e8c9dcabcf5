/*
 * Synchronises one networked drag-race vehicle over Photon. The owning peer writes its inputs, its
 * own lane's timing results, a tree-delay or ping value and its rigidbody state into the stream,
 * and remote copies read them back in the same order. FixedUpdate samples ping every five seconds
 * until a sixty-foot time exists, and eases copies it doesn't own toward a position extrapolated
 * from the last packet. State is shared through static Memory, lane and timing fields and the
 * static ping fields. Both methods do nothing beyond lock handling while the "_Garage" level is
 * loaded.
 */
using UnityEngine;
using PELLANOR.WheelController3D;

public class ThirdPersonNetwork : Photon.MonoBehaviour
{
    //Ping
    public static int PingClient;
    /// <summary>
    /// Set from GetPing on the master client only; the non-master measures PingClient and sends it,
    /// so on the master PingTotal covers both peers.
    /// </summary>
    public static int PingServer = 0;
    public static int PingTotal;
    /// <summary>
    /// Seconds accumulated since the last ping sample; reset to zero once it passes 5.
    /// </summary>
    private float PingCounter;

    //Network Position Synch
    private Vector3 pos = Vector3.zero;
    /// <summary>
    /// Time.time of the last received packet, the start point for extrapolating a remote car's
    /// position.
    /// </summary>
    private float updateTime;
    private double RecieveDataDelay;
    private Quaternion NewRotation = Quaternion.identity;
    private Vector3 velocity = Vector3.zero;
    private Vector3 angularVelocity = Vector3.zero;
    private Vector3 currentVelocity = Vector3.zero;
    private Vector3 velocityOld = Vector3.zero;
    private Vector3 Acceleration = Vector3.zero;
    /// <summary>
    /// Last position received from the owner; with currentVelocity it is the base of the
    /// extrapolation in FixedUpdate.
    /// </summary>
    private Vector3 correctPlayerPos = Vector3.zero;
    private Quaternion correctPlayerRot = Quaternion.identity;

    void Awake()
    {
        // Appending the view ID keeps each networked instance's name distinct, e.g. view 1001 adds
        // "1001" to the end.
        gameObject.name = gameObject.name + photonView.viewID;
    }

    // Use this for initialization
    void Start()
    {
        PingCounter = 0;
        // Gives extrapolation a start time before any packet has arrived.
        updateTime = Time.time;
    }

    void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (Application.loadedLevelName == "_Garage")
        {
            return;
        }

        // Writing and reading are both skipped during replay, so replay neither sends nor
        // overwrites state.
        if (stream.isWriting && !Memory.Replay)
        {
            //Inputs
            stream.SendNext(GetComponent<Vehicle>().Throttle);
            stream.SendNext(GetComponent<Vehicle>().Brake);
            stream.SendNext(GetComponent<Vehicle>().Purge);
            stream.SendNext(GetComponent<Vehicle>().Reverse);
            stream.SendNext(GetComponent<Vehicle>().DeployChute);
            stream.SendNext(GetComponent<Vehicle>().Gear);
            stream.SendNext(GetComponent<Vehicle>().LostTraction);
            stream.SendNext(GetComponent<Vehicle>().BlownEngine);

            //Sending Player name and ID
            if (PhotonNetwork.room.MaxPlayers == 2)
            {
                // The name is written only in two-player rooms; the reader checks the same
                // condition, so the remaining values stay aligned.
                stream.SendNext(Memory.UserName);
            }

            // Sending Data 
            if (Memory.Lane == "Left")
            {
                // Only the sender's own lane is written, as ten values whose order and types must
                // match the reader's casts, which store them into the opposite lane's fields.
                stream.SendNext(PreStageLeft.PreStageL);
                stream.SendNext(StageLeft.StageL);
                stream.SendNext(Memory.ReactionLeft);

                stream.SendNext(Memory.SixtyFootLeftTime);
                stream.SendNext(Memory.ETLeftEight);
                stream.SendNext(Memory.MPHLeftEight);
                stream.SendNext(Memory.ETLeft);
                stream.SendNext(Memory.MPHLeft);

                stream.SendNext(Memory.DQL);
                stream.SendNext(Memory.DialLeft);
            }
            else if (Memory.Lane == "Right")
            {
                stream.SendNext(PreStageRight.PreStageR);
                stream.SendNext(StageRight.StageR);
                stream.SendNext(Memory.ReactionRight);

                stream.SendNext(Memory.SixtyFootRightTime);
                stream.SendNext(Memory.ETRightEight);
                stream.SendNext(Memory.MPHRightEight);
                stream.SendNext(Memory.ETRight);
                stream.SendNext(Memory.MPHRight);

                stream.SendNext(Memory.DQR);
                stream.SendNext(Memory.DialRight);
            }

            //Pinging Server and Client
            if (PhotonNetwork.isMasterClient)
            {
                // The master writes its tree delay and other peers write their ping; the reader
                // mirrors this, so the non-master receives TreeDelay and the master receives
                // PingClient.
                stream.SendNext(TimingSystem.TreeDelay);
            }

            else if (!PhotonNetwork.isMasterClient)
            {
                stream.SendNext(PingClient);
            }

            //Synchronise Network Position  and Angular velocity
            Vector3 t_Position = transform.position;
            Quaternion t_Rotation = transform.rotation;
            Vector3 t_Velocity = GetComponent<Rigidbody>().velocity;
            Vector3 t_AngularVelocity = GetComponent<Rigidbody>().angularVelocity;

            // Position, velocity, rotation, angular velocity: this order must match the four
            // ReceiveNext casts on the reading side.
            stream.Serialize(ref t_Position);
            stream.Serialize(ref t_Velocity);
            stream.Serialize(ref t_Rotation);
            stream.Serialize(ref t_AngularVelocity);
        }

        else if (!Memory.Replay)
        {
            // Each received packet unlocks the car and, once a competitor vehicle ID is known,
            // clears the loading state for non-hosts or on the qualifying screens.
            Memory.LockedCar = false;

            if (Memory.IsHost == false && Memory.CompetitorVehicleID != string.Empty)
            {
                Memory.TimeCheck = 0; Memory.LoadingText = string.Empty; Memory.LockedCar = false;
            }

            else if (Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "IPM Qualifying")
            {
                if (Memory.CompetitorVehicleID != string.Empty)
                {
                    Memory.TimeCheck = 0; Memory.LoadingText = string.Empty; Memory.LockedCar = false;
                }
            }

            //Inputs
            GetComponent<Vehicle>().Throttle = (bool)stream.ReceiveNext();
            GetComponent<Vehicle>().Brake = (bool)stream.ReceiveNext();
            GetComponent<Vehicle>().Purge = (bool)stream.ReceiveNext();
            GetComponent<Vehicle>().Reverse = (bool)stream.ReceiveNext();
            GetComponent<Vehicle>().DeployChute = (bool)stream.ReceiveNext();
            // Gear is cast to int and the others to bool; a type change on the sending side makes
            // these casts throw.
            GetComponent<Vehicle>().Gear = (int)stream.ReceiveNext();
            GetComponent<Vehicle>().LostTraction = (bool)stream.ReceiveNext();
            GetComponent<Vehicle>().BlownEngine = (bool)stream.ReceiveNext();

            //Recieving Player name and ID
            if (PhotonNetwork.room.MaxPlayers == 2)
            {
                Memory.CompetitorName = (string)stream.ReceiveNext();
            }

            //Recieve Data
            if (Memory.Lane == "Left")
            {
                // A peer in the left lane is receiving the right-lane car, so values go into the
                // right-lane fields.
                PreStageRight.PreStageR = (bool)stream.ReceiveNext();
                StageRight.StageR = (bool)stream.ReceiveNext();
                Memory.ReactionRight = (float)stream.ReceiveNext();
                Memory.SixtyFootRightTime = (float)stream.ReceiveNext();
                Memory.ETRightEight = (float)stream.ReceiveNext();
                Memory.MPHRightEight = (float)stream.ReceiveNext();
                Memory.ETRight = (float)stream.ReceiveNext();
                Memory.MPHRight = (float)stream.ReceiveNext();
                Memory.DQR = (bool)stream.ReceiveNext();
                Memory.DialRight = (float)stream.ReceiveNext();
            }

            else if (Memory.Lane == "Right")
            {
                // Mirror of the left-lane case: a right-lane peer fills the left-lane fields.
                PreStageLeft.PreStageL = (bool)stream.ReceiveNext();
                StageLeft.StageL = (bool)stream.ReceiveNext();
                Memory.ReactionLeft = (float)stream.ReceiveNext();
                Memory.SixtyFootLeftTime = (float)stream.ReceiveNext();
                Memory.ETLeftEight = (float)stream.ReceiveNext();
                Memory.MPHLeftEight = (float)stream.ReceiveNext();
                Memory.ETLeft = (float)stream.ReceiveNext();
                Memory.MPHLeft = (float)stream.ReceiveNext();
                Memory.DQL = (bool)stream.ReceiveNext();
                Memory.DialLeft = (float)stream.ReceiveNext();
            }

            //Recieve both Server and Client Ping
            if (!PhotonNetwork.isMasterClient)
            {
                // Taking the master's tree delay keeps the non-master's timing tree in step with
                // the host.
                TimingSystem.TreeDelay = (float)stream.ReceiveNext();
            }

            else if (PhotonNetwork.isMasterClient)
            {
                PingClient = (int)stream.ReceiveNext();
            }

            //Synchronise Network Position
            velocityOld = velocity;
            correctPlayerPos = (Vector3)stream.ReceiveNext();
            currentVelocity = (Vector3)stream.ReceiveNext();
            correctPlayerRot = (Quaternion)stream.ReceiveNext();
            angularVelocity = (Vector3)stream.ReceiveNext();
            RecieveDataDelay = PhotonNetwork.time - info.timestamp;
            // Restarting the clock makes the extrapolation in FixedUpdate measure elapsed time
            // from this packet.
            updateTime = Time.time;
        }
    }


    // Update is called once per frame
    void FixedUpdate()
    {
        // In the garage, an active AR setup locks the car and AR enabled without setup unlocks it,
        // before the garage early return below.
        if (Memory.ARSetup && Application.loadedLevelName == "_Garage")
        {
            Memory.LockedCar = true;
        }

        else if (Memory.AREnabled && !Memory.ARSetup && Application.loadedLevelName == "_Garage")
        {
            Memory.LockedCar = false;
        }

        if (Application.loadedLevelName == "_Garage")
        {
            return;
        }

        // Summed each step so both peers' latency can be read as one figure.
        PingTotal = ThirdPersonNetwork.PingServer + ThirdPersonNetwork.PingClient;
        PingCounter = PingCounter + Time.deltaTime;


        // Ping is resampled only while both sixty-foot times are still zero, so no sampling
        // happens once a run has recorded one.
        if (PingCounter > 5f && Memory.SixtyFootLeftTime == 0.000f && Memory.SixtyFootRightTime == 0.000f)
        {
            if (PhotonNetwork.isMasterClient)
            {
                PingServer = PhotonNetwork.GetPing();
            }

            else if (!PhotonNetwork.isMasterClient)
            {
                PingClient = PhotonNetwork.GetPing();
            }


            PingCounter = 0;
        }

        //Synchronise network position
        if (!photonView.isMine)
        {
            // Dead reckoning: with correctPlayerPos (0,0,100), currentVelocity (0,0,20) and 0.1 s
            // since the packet, the target is (0,0,102).
            Vector3 PosReconstructed =correctPlayerPos + currentVelocity * (Time.time - updateTime);
            // The factor deltaTime*4 closes a fraction of the gap each step; at a 0.02 s step that
            // is 8%, smoothing over jumps between packets.
            transform.position = Vector3.Lerp(transform.position, PosReconstructed, Time.deltaTime * 4f);
            transform.rotation = Quaternion.Lerp(transform.rotation, correctPlayerRot, Time.deltaTime * 4f);
        }
    }
}
