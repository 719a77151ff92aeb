using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Brirovex;

/// <summary>
/// Plays a level; LevelInputManager adds it to LevelRoot. It loads the level named by GameValues.LoadLevelId, builds
/// the geometry's trigger sides, the player, the flag and the bolts under LevelRoot, moves the player by the joystick
/// on its side, switches sides at the edges, moves the camera, and reports the finish to the input manager.
/// </summary>
public class LevelController : MonoBehaviour
{
    #region Public Variables

    //Level tables
    public LevelMethods levelMethods;

    //Level record and geometry
    public Level CurrentLevel;
    public Geometries LevelGeometry;
    public int GeometryId;

    //Level built flag
    public bool IsStarted;

    //Loaded with a hint: the pointers are free
    public bool HintPointers;

    //Movement lock and orientation refresh flags
    public bool StopAllMovement;
    public bool GetNewOrientation;

    //Player
    public Rigidbody PlayerRB;
    public Transform PlayerTransform;
    public Renderer PlayerRenderer;
    public Material PlayerMaterial;

    //Speeds
    public float CurrentSpeed;
    public float NormalSpeed;
    public float FastSpeed;

    //The side the player is on
    public Sides CurrentPlayerSide;

    #endregion

    #region Private Variables

    //Joystick input below this is no move
    private const float DeadZone = 0.1f;

    //Scene references
    private LevelInputManager inputManager;
    private Transform cameraTransform;
    private Camera sceneCamera;

    //Camera orientation on the current side
    private int orientation;

    //Sides the player touches other than its own
    private readonly List<Sides> enteredSides = new List<Sides>();

    //Guide pointers
    private GameObject pointer;
    private int pointerIndex;

    //Warp
    private GameObject warp;

    //Player flash material and loop
    private Material flashMaterial;
    private Coroutine flashPlayer;

    //Camera transition, the camera's target, and what to do when it is there
    private Coroutine cameraTransition;
    private CameraPositions cameraTarget;
    private bool restoreFov;
    private bool releaseMovement;

    //Side switch and the player's target
    private Coroutine switchSides;
    private Vector3 switchTarget;
    private Sides switchToSide;

    //Finish flag
    private bool finished;

    #endregion

    #region Unity Methods

    /// <summary>
    /// Load and build the level
    /// </summary>
    private void Start()
    {
        this.inputManager = GameValues.RefLevelInputManager;
        this.cameraTransform = this.inputManager.CameraTransform;
        this.sceneCamera = this.inputManager.SceneCamera;

        //A hint obtained for this load shows the pointers
        this.HintPointers = GameValues.HintObtained;
        GameValues.HintObtained = false;

        //Load the level
        this.CurrentLevel = SqliteMethods.GetLevel(GameValues.LoadLevelId);
        this.LevelGeometry = this.CurrentLevel.Geometry.GeometryType;
        this.GeometryId = this.CurrentLevel.Geometry.GeometryId;
        this.levelMethods = new LevelMethods(this.LevelGeometry, this.CurrentLevel.Geometry.Dimensions, this.inputManager.CameraOffset);

        //The geometry's trigger sides
        this.levelMethods.GenerateGeometrySides(transform);

        //Player, flag and bolts
        CreatePlayer();
        CreateFlag();

        if (!this.CurrentLevel.BoltUsed)
        {
            foreach (GeoTransform place in this.CurrentLevel.Assets.BoltTransforms)
            {
                CreateAsset("Prefabs/Bolt", place, "Bolt");
            }
        }

        //Initialize variables
        this.NormalSpeed = 6.0f;
        this.FastSpeed = 10.0f;
        this.CurrentSpeed = this.NormalSpeed;
        this.CurrentPlayerSide = Sides.Front;
        this.StopAllMovement = false;
        this.GetNewOrientation = true;
        this.pointerIndex = 0;

        SetColors();

        this.IsStarted = true;
    }

    /// <summary>
    /// Deactivated (pause, tutorial, shop): a side switch or camera move in progress ends where it was going
    /// </summary>
    private void OnDisable()
    {
        //Its triggers are entered again when it comes back
        this.enteredSides.Clear();

        if (this.switchSides != null)
        {
            this.switchSides = null;
            PlayerTransform.position = this.switchTarget;
            SetCamera(this.cameraTarget);
            EndSwitchSides(this.switchToSide);
        }

        if (this.cameraTransition != null)
        {
            EndCameraTransition();
        }
    }

    #endregion

    #region Build Methods

    /// <summary>
    /// Create the player at its start
    /// </summary>
    private void CreatePlayer()
    {
        GameObject player = (GameObject)Instantiate(Resources.Load("Prefabs/Player", typeof(GameObject)), transform);
        player.name = "Player";
        player.tag = "Player";

        this.PlayerRB = player.GetComponent<Rigidbody>();
        this.PlayerRenderer = player.GetComponent<Renderer>();

        player.AddComponent<PlayerTriggers>().Controller = this;

        this.PlayerTransform = player.transform;
        this.PlayerTransform.position = this.CurrentLevel.Assets.PlayerStartTransform.GeoPosition;
        this.PlayerTransform.rotation = this.CurrentLevel.Assets.PlayerStartTransform.GeoRotation;

        this.PlayerMaterial = this.PlayerRenderer.material;
        this.flashMaterial = new Material(this.PlayerMaterial);
        this.flashMaterial.color = Color.white;

        //Hold still until the level starts
        this.PlayerRB.useGravity = false;
        this.PlayerRB.velocity = Vector3.zero;
        this.PlayerRB.constraints = RigidbodyConstraints.FreezeAll;
    }

    /// <summary>
    /// Create the flag, tagged "Finish"
    /// </summary>
    private void CreateFlag()
    {
        GameObject flag = CreateAsset("Prefabs/Flag", this.CurrentLevel.Assets.FlagTransform, "Flag");
        flag.tag = "Finish";
    }

    /// <summary>
    /// Place a level asset
    /// </summary>
    /// <returns>The asset</returns>
    /// <param name="path">Prefab path</param>
    /// <param name="place">Where it goes</param>
    /// <param name="assetName">Object name</param>
    private GameObject CreateAsset(string path, GeoTransform place, string assetName)
    {
        GameObject asset = (GameObject)Instantiate(Resources.Load(path, typeof(GameObject)), transform);
        asset.name = assetName;
        asset.transform.position = place.GeoPosition;
        asset.transform.rotation = place.GeoRotation;

        return asset;
    }

    #endregion

    #region Power-Up Methods

    /// <summary>
    /// Spawn the next guide pointer on the solution path
    /// </summary>
    public void InitPointer()
    {
        List<GeoTransform> path = this.CurrentLevel.Assets.PointerTransforms;

        if (this.pointerIndex >= path.Count)
        {
            return;
        }

        this.pointer = CreateAsset("Prefabs/Pointer", path[this.pointerIndex], "Pointer");
        this.pointer.GetComponent<PointerMover>().PointerContext = PlacementContext.Level;
        this.pointer.GetComponent<Renderer>().material.color = GameMethods.GetGameColor(GameValues.GameColor);

        this.pointerIndex++;
    }

    /// <summary>
    /// Place the warp at the level's warp start
    /// </summary>
    public void InitWarp()
    {
        this.warp = CreateAsset("Prefabs/Warp", this.CurrentLevel.Assets.WarpStartTransform, "Warp");
        GameMethods.SetWarpColor(this.warp);
    }

    /// <summary>
    /// The player rolled out of the warp: it is on the rollout's side
    /// </summary>
    public void SwitchSidesOnWarp()
    {
        this.enteredSides.Clear();
        this.CurrentPlayerSide = this.CurrentLevel.Assets.WarpedPlayerRolloutTransform.Side;

        SetInitialConstraints();
        UpdateCameraLock();

        this.GetNewOrientation = true;
    }

    /// <summary>
    /// Begin flashing the player
    /// </summary>
    public void FlashPlayerStartTrigger()
    {
        FlashPlayerStopTrigger();
        this.flashPlayer = StartCoroutine(FlashPlayer());
    }

    /// <summary>
    /// Stop flashing the player
    /// </summary>
    public void FlashPlayerStopTrigger()
    {
        if (this.flashPlayer != null)
        {
            StopCoroutine(this.flashPlayer);
            this.flashPlayer = null;
        }
    }

    /// <summary>
    /// Flash the player between its material and white
    /// </summary>
    /// <returns>Coroutine</returns>
    private IEnumerator FlashPlayer()
    {
        while (true)
        {
            PlayerRenderer.material = this.flashMaterial;

            for (int i = 0; i < 5; i++)
            {
                yield return new WaitForFixedUpdate();
            }

            PlayerRenderer.material = PlayerMaterial;

            for (int i = 0; i < 5; i++)
            {
                yield return new WaitForFixedUpdate();
            }
        }
    }

    /// <summary>
    /// Recolor the level to the game color
    /// </summary>
    public void SetColors()
    {
        Color color = GameMethods.GetGameColor(GameValues.GameColor);

        PlayerMaterial.color = color;

        var psMain = PlayerTransform.GetChild(0).GetComponent<ParticleSystem>().main;
        psMain.startColor = color;

        if (this.pointer != null)
        {
            this.pointer.GetComponent<Renderer>().material.color = color;
        }

        if (this.warp != null)
        {
            GameMethods.SetWarpColor(this.warp);
        }

        this.inputManager.SetControlColors();
    }

    #endregion

    #region Movement Methods

    /// <summary>
    /// Hold the player on the side it starts on
    /// </summary>
    public void SetInitialConstraints()
    {
        RigidbodyConstraints constraints = RigidbodyConstraints.FreezePosition;

        if (LevelGeometry != Geometries.Sphere)
        {
            if (IsCurvedSide(CurrentPlayerSide))
            {
                constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
            }
            else
            {
                switch (CurrentPlayerSide)
                {
                    case Sides.Front:
                    case Sides.Back:
                        constraints = RigidbodyConstraints.FreezePositionZ;
                        break;
                    case Sides.Left:
                    case Sides.Right:
                        constraints = RigidbodyConstraints.FreezePositionX;
                        break;
                    case Sides.Top:
                    case Sides.Bottom:
                        constraints = RigidbodyConstraints.FreezePositionY;
                        break;
                }
            }
        }

        PlayerRB.constraints = constraints | RigidbodyConstraints.FreezeRotation;
    }

    /// <summary>
    /// Move the player by the joystick vector on its side; at an edge, switch sides
    /// </summary>
    public void MovePlayer()
    {
        Sides nextSide = this.levelMethods.GetFirstSide(this.enteredSides);

        if (nextSide != Sides.None)
        {
            PlayerRB.velocity = Vector3.zero;
            SwitchSides(nextSide);
            return;
        }

        if (GetNewOrientation)
        {
            this.orientation = this.levelMethods.GetCubicOrientation(this.cameraTransform, CurrentPlayerSide).Orientation;
            GetNewOrientation = false;
        }

        Vector3 input = this.inputManager.JsInputVector;

        if (LevelGeometry == Geometries.Sphere)
        {
            MoveOnSphere(input);
        }
        else if (IsCurvedSide(CurrentPlayerSide))
        {
            MoveOnCylinderSide(input);
        }
        else
        {
            MoveOnFlatSide(input);
        }
    }

    /// <summary>
    /// Move on a flat side: in one of four directions, or freely in the perspective camera
    /// </summary>
    /// <param name="input">Joystick vector</param>
    private void MoveOnFlatSide(Vector3 input)
    {
        CubeMove move;

        if (UsesPerspective(CurrentPlayerSide))
        {
            move = this.levelMethods.GetCubeFreeMove(this.orientation, CurrentPlayerSide);
            PlayerRB.velocity = Quaternion.Euler(move.RotateAxis) * input * CurrentSpeed;
        }
        else
        {
            MoveDirections direction = GameMethods.GetMoveDirection(input, DeadZone, false);
            move = this.levelMethods.GetCubeOrthoMove(this.orientation, direction, CurrentPlayerSide);
            PlayerRB.velocity = move.MoveDirection * input.magnitude * CurrentSpeed;
        }

        //Keep the player on the side
        Vector3 position = PlayerTransform.position;
        position[(int)move.MoveAxis] = move.MoveDestination;
        PlayerTransform.position = position;
    }

    /// <summary>
    /// Move on a cylinder's curved side: along it, or around it
    /// </summary>
    /// <param name="input">Joystick vector</param>
    private void MoveOnCylinderSide(Vector3 input)
    {
        MoveDirections direction = GameMethods.GetMoveDirection(input, DeadZone, false);
        CylinderMove move = this.levelMethods.GetCylinderSideMove(this.orientation, direction, CurrentPlayerSide);

        if (move.IsNegative)
        {
            //Turn around the cylinder's axis; degrees per second per unit of speed
            PlayerRB.velocity = Vector3.zero;
            float angle = move.ReverseParity * this.levelMethods.GetRotationSpeed(GeometryId) * CurrentSpeed * input.magnitude * Time.fixedDeltaTime;
            PlayerTransform.RotateAround(Vector3.zero, Vector3.forward, angle);
        }
        else
        {
            PlayerRB.velocity = move.MoveDirection * input.magnitude * CurrentSpeed;
        }
    }

    /// <summary>
    /// Move on the sphere: the player and the camera turn about the center together
    /// </summary>
    /// <param name="input">Joystick vector</param>
    private void MoveOnSphere(Vector3 input)
    {
        PlayerRB.velocity = Vector3.zero;

        if (input.magnitude < DeadZone)
        {
            return;
        }

        Vector3 direction = this.cameraTransform.right * input.x + this.cameraTransform.up * input.y;
        Vector3 axis = Vector3.Cross(PlayerTransform.position, direction);
        float angle = CurrentSpeed * input.magnitude * Time.fixedDeltaTime / this.levelMethods.SphereOffset * Mathf.Rad2Deg;

        PlayerTransform.RotateAround(Vector3.zero, axis, angle);
        this.cameraTransform.RotateAround(Vector3.zero, axis, angle);
    }

    /// <summary>
    /// A cylinder's curved sides (the ends are flat)
    /// </summary>
    private bool IsCurvedSide(Sides side)
    {
        return LevelGeometry == Geometries.Cylinder && side != Sides.Front && side != Sides.Back;
    }

    #endregion

    #region Switch Sides Methods

    /// <summary>
    /// Switch to a side the player reached
    /// </summary>
    /// <param name="side">The side reached</param>
    private void SwitchSides(Sides side)
    {
        this.enteredSides.RemoveAll(s => s == side);

        switch (LevelGeometry)
        {
            case Geometries.Plane:
            case Geometries.Disc:
                this.switchSides = StartCoroutine(SwitchSidesThrough(side));
                break;
            case Geometries.Cube:
            case Geometries.Cylinder:
                this.switchSides = StartCoroutine(SwitchSidesOnto(side));
                break;
            default:
                CurrentPlayerSide = side;
                break;
        }
    }

    /// <summary>
    /// Cross an edge of a cube or cylinder onto the next side
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="toSide">Side entered</param>
    private IEnumerator SwitchSidesOnto(Sides toSide)
    {
        StopAllMovement = true;

        SwitchSides3D values = this.levelMethods.GetSwitchSides3D(CurrentPlayerSide, toSide);

        //Inwards along the side left, onto the side entered
        Vector3 playerStart = PlayerTransform.position;
        Vector3 playerTarget = playerStart;
        playerTarget[(int)values.HorizontalAxis] += values.VerticalOffset * this.levelMethods.SwitchSideAdjustment;
        playerTarget[(int)values.VerticalAxis] = values.HorizontalOffset;

        if (IsCurvedSide(toSide))
        {
            //On the cylinder's surface
            Vector3 around = new Vector3(playerTarget.x, playerTarget.y, 0.0f).normalized * this.levelMethods.playerOffsetX;
            playerTarget = new Vector3(around.x, around.y, playerTarget.z);
        }

        this.switchTarget = playerTarget;
        this.switchToSide = toSide;

        //The camera turns with the edge
        int cameraOrientation = this.levelMethods.GetCubicOrientation(this.cameraTransform, CurrentPlayerSide).Orientation;
        CameraPositions positions = GetSideCameraPositions(this.levelMethods.NormalizeOrientation(cameraOrientation + values.RotationZAxis), toSide);
        TransitionCameraTrigger(positions, false);

        int rate = this.levelMethods.GetSwitchSidesRate(positions.TransitionTime, true);

        for (int i = 1; i <= rate; i++)
        {
            PlayerTransform.position = Vector3.Lerp(playerStart, playerTarget, (float)i / rate);
            yield return new WaitForFixedUpdate();
        }

        this.switchSides = null;
        EndSwitchSides(toSide);
    }

    /// <summary>
    /// Cross the rim of a plane or disc to its other face
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="thruSide">Rim side crossed</param>
    private IEnumerator SwitchSidesThrough(Sides thruSide)
    {
        StopAllMovement = true;

        SwitchSides2D values = this.levelMethods.GetSwitchSides2D(CurrentPlayerSide, thruSide, PlayerTransform.position);

        this.switchTarget = values.PlayerPosAdjusted;
        this.switchToSide = values.ToSide;

        //The camera turns over the rim to the other face
        Vector3 cameraStart = this.cameraTransform.position;
        Quaternion cameraStartRotation = this.cameraTransform.rotation;
        Quaternion turn = Quaternion.AngleAxis(180.0f, values.HackMoveAxis);

        this.cameraTarget = new CameraPositions();
        this.cameraTarget.TargetCameraPosition = turn * cameraStart;
        this.cameraTarget.TargetCameraRotation = (turn * cameraStartRotation).eulerAngles;

        float time = this.levelMethods.CalculateTransitionTime(cameraStart, this.cameraTarget.TargetCameraPosition);
        int cameraRate = this.levelMethods.GetSwitchSidesRate(time, false);
        int playerRate = this.levelMethods.GetSwitchSidesRate(time, true);

        Vector3 playerStart = PlayerTransform.position;

        for (int i = 1; i <= playerRate; i++)
        {
            if (i <= cameraRate)
            {
                Quaternion step = Quaternion.AngleAxis(180.0f * i / cameraRate, values.HackMoveAxis);
                this.cameraTransform.position = step * cameraStart;
                this.cameraTransform.rotation = step * cameraStartRotation;
            }

            //Out to the rim, then onto the other face
            float ratio = 2.0f * i / playerRate;

            if (ratio <= 1.0f)
            {
                PlayerTransform.position = Vector3.Lerp(playerStart, values.PlayerTransitionPosAdjusted, ratio);
            }
            else
            {
                PlayerTransform.position = Vector3.Lerp(values.PlayerTransitionPosAdjusted, values.PlayerPosAdjusted, ratio - 1.0f);
            }

            yield return new WaitForFixedUpdate();
        }

        this.switchSides = null;
        EndSwitchSides(values.ToSide);
    }

    /// <summary>
    /// The player is on its new side
    /// </summary>
    /// <param name="side">New side</param>
    private void EndSwitchSides(Sides side)
    {
        CurrentPlayerSide = side;
        this.enteredSides.RemoveAll(s => s == side);

        SetInitialConstraints();
        UpdateCameraLock();

        GetNewOrientation = true;
        StopAllMovement = false;
    }

    /// <summary>
    /// A cylinder's curved sides have no perspective camera
    /// </summary>
    private void UpdateCameraLock()
    {
        if (LevelGeometry != Geometries.Cylinder)
        {
            return;
        }

        bool unlock = !IsCurvedSide(CurrentPlayerSide);

        if (unlock != this.inputManager.IsCameraUnlocked)
        {
            this.inputManager.UnlockCameraMode(unlock);
        }
    }

    #endregion

    #region Trigger Methods

    /// <summary>
    /// The player touched a trigger: the flag finishes the level, a side is an edge reached
    /// </summary>
    /// <param name="other">Trigger collider</param>
    private void PlayerTriggerEnter(Collider other)
    {
        if (other.CompareTag("Finish"))
        {
            if (!this.finished)
            {
                this.finished = true;

                StopAllCoroutines();
                this.switchSides = null;
                this.cameraTransition = null;
                this.flashPlayer = null;

                PlayerRB.velocity = Vector3.zero;
                this.inputManager.FinishLevelTrigger();
            }

            return;
        }

        Sides side = GetSide(other.name);

        if (side != Sides.None && side != CurrentPlayerSide)
        {
            this.enteredSides.Add(side);
        }
    }

    /// <summary>
    /// The player left a trigger
    /// </summary>
    /// <param name="other">Trigger collider</param>
    private void PlayerTriggerExit(Collider other)
    {
        Sides side = GetSide(other.name);

        if (side != Sides.None)
        {
            this.enteredSides.Remove(side);
        }
    }

    /// <summary>
    /// The side a trigger side's name stands for ("Left", "Left_3"); None for other triggers
    /// </summary>
    private Sides GetSide(string triggerName)
    {
        Sides side;

        if (Enum.TryParse(this.levelMethods.SplitCompoundName(triggerName, '_'), out side))
        {
            return side;
        }

        return Sides.None;
    }

    /// <summary>
    /// Passes the player's trigger messages to the controller
    /// </summary>
    private class PlayerTriggers : MonoBehaviour
    {
        public LevelController Controller;

        private void OnTriggerEnter(Collider other)
        {
            Controller.PlayerTriggerEnter(other);
        }

        private void OnTriggerExit(Collider other)
        {
            Controller.PlayerTriggerExit(other);
        }
    }

    #endregion

    #region Camera Methods

    /// <summary>
    /// Turn the camera 90 degrees about the view axis
    /// </summary>
    /// <param name="cw">Clockwise flag</param>
    public void RotateCameraTrigger(bool cw)
    {
        CameraPositions positions;

        if (LevelGeometry == Geometries.Sphere)
        {
            //The camera follows the player on the sphere: turn it where it is
            positions = new CameraPositions();
            positions.CurrentCameraPosition = this.cameraTransform.position;
            positions.CurrentCameraRotation = this.cameraTransform.rotation;
            positions.TargetCameraPosition = this.cameraTransform.position;
            positions.TargetCameraRotation = (this.cameraTransform.rotation * Quaternion.Euler(0.0f, 0.0f, cw ? -90.0f : 90.0f)).eulerAngles;
            positions.TransitionTime = this.levelMethods.CalculateTransitionTime(positions.CurrentCameraPosition, positions.TargetCameraPosition);
            positions.Points = this.levelMethods.PlotBezierPoints(positions.CurrentCameraPosition, positions.TargetCameraPosition);
        }
        else
        {
            int cameraOrientation = this.levelMethods.GetCubicOrientation(this.cameraTransform, CurrentPlayerSide).Orientation;
            positions = GetSideCameraPositions(this.levelMethods.NormalizeOrientation(cameraOrientation + (cw ? 90 : 270)), CurrentPlayerSide);
        }

        TransitionCameraTrigger(positions, false);

        //Let the player move again when the camera has turned
        this.releaseMovement = true;
    }

    /// <summary>
    /// Move the camera along its Bezier path, turning to its target
    /// </summary>
    /// <param name="positions">Camera positions</param>
    /// <param name="restore">Restore the field of view too (leaving explore mode)</param>
    public void TransitionCameraTrigger(CameraPositions positions, bool restore)
    {
        if (this.cameraTransition != null)
        {
            StopCoroutine(this.cameraTransition);
        }

        this.cameraTarget = positions;
        this.restoreFov = restore;
        this.cameraTransition = StartCoroutine(TransitionCamera(positions, restore));
    }

    /// <summary>
    /// Camera transition
    /// </summary>
    /// <returns>Coroutine</returns>
    /// <param name="positions">Camera positions</param>
    /// <param name="restore">Restore the field of view flag</param>
    private IEnumerator TransitionCamera(CameraPositions positions, bool restore)
    {
        BezierPoints points = positions.Points;
        Quaternion targetRotation = Quaternion.Euler(positions.TargetCameraRotation);
        int rate = this.levelMethods.GetSwitchSidesRate(positions.TransitionTime, false);

        for (int i = 1; i <= rate; i++)
        {
            float ratio = (float)i / rate;

            this.cameraTransform.position = this.levelMethods.BezierMove(points.P0, points.P1, points.P2, points.P3, ratio);
            this.cameraTransform.rotation = Quaternion.Slerp(positions.CurrentCameraRotation, targetRotation, ratio);

            if (restore)
            {
                this.sceneCamera.fieldOfView = Mathf.Lerp(positions.CurrentFOV, positions.TargetFOV, ratio);
            }

            yield return new WaitForFixedUpdate();
        }

        EndCameraTransition();
    }

    /// <summary>
    /// The camera is at its target
    /// </summary>
    private void EndCameraTransition()
    {
        this.cameraTransition = null;
        SetCamera(this.cameraTarget);
        GetNewOrientation = true;

        if (this.restoreFov)
        {
            this.sceneCamera.fieldOfView = this.cameraTarget.TargetFOV;
        }

        if (this.releaseMovement)
        {
            this.releaseMovement = false;
            StopAllMovement = false;
        }
    }

    /// <summary>
    /// Frame the current side in the perspective or standard camera
    /// </summary>
    /// <param name="perspective">Perspective flag</param>
    /// <param name="animate">Animate flag</param>
    public void AdjustForCameraModeTrigger(bool perspective, bool animate)
    {
        CameraModes cameraMode = perspective ? CameraModes.Perspective : CameraModes.Orthographic;
        CameraPositions positions = this.levelMethods.GetCameraPositionsExplicit(this.cameraTransform, CurrentPlayerSide, cameraMode);

        if (perspective)
        {
            AdjustForPerspective(positions);
        }

        if (animate)
        {
            TransitionCameraTrigger(positions, false);
        }
        else
        {
            if (this.cameraTransition != null)
            {
                StopCoroutine(this.cameraTransition);
            }

            this.cameraTarget = positions;
            this.restoreFov = false;
            EndCameraTransition();
        }
    }

    /// <summary>
    /// Double tap in explore mode: fly the camera to the side tapped
    /// </summary>
    /// <param name="screenPos">Screen position tapped</param>
    public void TryFocusSide(Vector2 screenPos)
    {
        if (StopAllMovement)
        {
            return;
        }

        Sides side = GetSideAtScreenPosition(screenPos);

        if (side == Sides.None)
        {
            return;
        }

        int cameraOrientation = this.levelMethods.GetCubicOrientation(this.cameraTransform, side).Orientation;
        TransitionCameraTrigger(GetSideCameraPositions(cameraOrientation, side), false);
    }

    /// <summary>
    /// The side of the geometry's bounds that the ray through a screen position meets first
    /// </summary>
    /// <returns>The side, or None</returns>
    /// <param name="screenPos">Screen position</param>
    private Sides GetSideAtScreenPosition(Vector2 screenPos)
    {
        //Ray from the camera through the screen position
        float halfHeight = Screen.height / 2.0f;
        float tan = Mathf.Tan(this.sceneCamera.fieldOfView / 2.0f * Mathf.Deg2Rad);
        float x = (screenPos.x - Screen.width / 2.0f) / halfHeight * tan;
        float y = (screenPos.y - halfHeight) / halfHeight * tan;

        Vector3 origin = this.cameraTransform.position;
        Vector3 direction = (this.cameraTransform.forward + this.cameraTransform.right * x + this.cameraTransform.up * y).normalized;

        //The geometry's bounds where the player rolls
        Vector3 bounds = LevelGeometry == Geometries.Sphere
            ? Vector3.one * this.levelMethods.SphereOffset
            : new Vector3(this.levelMethods.playerOffsetX, this.levelMethods.playerOffsetY, this.levelMethods.playerOffsetZ);

        Sides[] negativeSides = { Sides.Left, Sides.Bottom, Sides.Front };
        Sides[] positiveSides = { Sides.Right, Sides.Top, Sides.Back };

        Sides side = Sides.None;
        float nearest = float.MaxValue;

        for (int axis = 0; axis < 3; axis++)
        {
            if (direction[axis] == 0.0f)
            {
                continue;
            }

            //The face of this axis that the ray faces
            float face = direction[axis] > 0.0f ? -bounds[axis] : bounds[axis];
            float distance = (face - origin[axis]) / direction[axis];
            Vector3 hit = origin + direction * distance;

            if (distance < 0.0f || distance >= nearest)
            {
                continue;
            }

            bool inside = true;

            for (int other = 0; other < 3; other++)
            {
                if (other != axis && Mathf.Abs(hit[other]) > bounds[other])
                {
                    inside = false;
                }
            }

            if (inside)
            {
                nearest = distance;
                side = face < 0.0f ? negativeSides[axis] : positiveSides[axis];
            }
        }

        return side;
    }

    /// <summary>
    /// Camera positions for a side at an orientation, in the camera mode the side can use
    /// </summary>
    /// <returns>Camera positions</returns>
    /// <param name="cameraOrientation">Orientation</param>
    /// <param name="side">Side</param>
    private CameraPositions GetSideCameraPositions(int cameraOrientation, Sides side)
    {
        CameraPositions positions = new CameraPositions();
        this.levelMethods.SetCameraPositions(positions, this.cameraTransform, cameraOrientation, side);

        if (UsesPerspective(side))
        {
            AdjustForPerspective(positions);
        }

        return positions;
    }

    /// <summary>
    /// Whether the camera shows a side in perspective: the perspective mode, where the geometry allows it
    /// </summary>
    private bool UsesPerspective(Sides side)
    {
        return GameValues.CameraMode == CameraModes.Perspective && LevelGeometry != Geometries.Sphere && !IsCurvedSide(side);
    }

    /// <summary>
    /// Move a perspective target along its view by the geometry size's adjustment
    /// </summary>
    /// <param name="positions">Camera positions</param>
    private void AdjustForPerspective(CameraPositions positions)
    {
        Vector3 forward = Quaternion.Euler(positions.TargetCameraRotation) * Vector3.forward;
        positions.TargetCameraPosition += forward * this.levelMethods.GetPerspectiveCameraAdjustment(GeometryId);

        positions.TransitionTime = this.levelMethods.CalculateTransitionTime(positions.CurrentCameraPosition, positions.TargetCameraPosition);
        positions.Points = this.levelMethods.PlotBezierPoints(positions.CurrentCameraPosition, positions.TargetCameraPosition);
    }

    /// <summary>
    /// Put the camera at its target
    /// </summary>
    /// <param name="positions">Camera positions</param>
    private void SetCamera(CameraPositions positions)
    {
        this.cameraTransform.position = positions.TargetCameraPosition;
        this.cameraTransform.rotation = Quaternion.Euler(positions.TargetCameraRotation);
    }

    #endregion
}
