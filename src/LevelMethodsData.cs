using UnityEngine;

namespace Brirovex
{
    #region Camera

    /// <summary>
    /// Where the camera is and where it goes: filled by LevelMethods (and the level input manager for the FOV).
    /// </summary>
    public class CameraPositions
    {
        public Vector3 CurrentCameraPosition;
        public Quaternion CurrentCameraRotation;
        public int CurrentCameraOrientation;
        public float CurrentFOV;

        public Vector3 TargetCameraPosition;
        public Vector3 TargetCameraRotation;
        public float TargetFOV;

        public float TransitionTime;
        public BezierPoints Points;
    }

    /// <summary>
    /// A camera target from the tables: rotation (Euler angles) and position.
    /// </summary>
    public class CameraTargetValues
    {
        public Vector3 CameraRotation;
        public Vector3 CameraPosition;

        public CameraTargetValues(Vector3 cameraRotation, Vector3 cameraPosition)
        {
            CameraRotation = cameraRotation;
            CameraPosition = cameraPosition;
        }
    }

    /// <summary>
    /// The camera's orientation on a side: 0, 90, 180 or 270; default when the camera's angles fit none.
    /// </summary>
    public class OrientationValues
    {
        public bool DefaultOrientation;
        public int Orientation;

        public OrientationValues(bool defaultOrientation, int orientation)
        {
            DefaultOrientation = defaultOrientation;
            Orientation = orientation;
        }
    }

    /// <summary>
    /// A cubic Bezier path: start, the 1/3 point, the 2/3 point and the target.
    /// </summary>
    public class BezierPoints
    {
        public Vector3 P0;
        public Vector3 P1;
        public Vector3 P2;
        public Vector3 P3;

        public BezierPoints(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
        {
            P0 = p0;
            P1 = p1;
            P2 = p2;
            P3 = p3;
        }
    }

    #endregion

    #region Moves

    /// <summary>
    /// A move on a flat side: the world direction of a joystick direction (or the rotation that turns the joystick
    /// vector onto the side), and the axis the side holds the player on at its distance.
    /// </summary>
    public class CubeMove
    {
        public Vector3 MoveDirection;
        public Vector3 RotateAxis;
        public Axis MoveAxis;
        public float MoveDestination;

        public CubeMove(Vector3 moveDirection, Axis moveAxis, float moveDestination)
        {
            MoveDirection = moveDirection;
            MoveAxis = moveAxis;
            MoveDestination = moveDestination;
        }

        public CubeMove(Axis moveAxis, float moveDestination, Vector3 rotateAxis)
        {
            MoveAxis = moveAxis;
            MoveDestination = moveDestination;
            RotateAxis = rotateAxis;
        }
    }

    /// <summary>
    /// A move on a cylinder's curved side: along its length, or around it (IsNegative) in the turning sense of
    /// ReverseParity.
    /// </summary>
    public class CylinderMove
    {
        public Vector3 MoveDirection;
        public Vector3 RotateAxis;
        public Axis MoveAxis;
        public float MoveDestination;
        public bool IsNegative;
        public int ReverseParity;

        public CylinderMove(Vector3 moveDirection, Axis moveAxis, float moveDestination, bool isNegative, int reverseParity)
        {
            MoveDirection = moveDirection;
            MoveAxis = moveAxis;
            MoveDestination = moveDestination;
            IsNegative = isNegative;
            ReverseParity = reverseParity;
        }

        public CylinderMove(Axis moveAxis, float moveDestination, Vector3 rotateAxis)
        {
            MoveAxis = moveAxis;
            MoveDestination = moveDestination;
            RotateAxis = rotateAxis;
            ReverseParity = 1;
        }
    }

    #endregion

    #region Switch Sides

    /// <summary>
    /// Crossing an edge of a 3D geometry: the camera's roll change, and where the player goes: inwards along the
    /// side it leaves (HorizontalAxis, VerticalOffset's sign) and onto the side it enters (VerticalAxis at
    /// HorizontalOffset).
    /// </summary>
    public class SwitchSides3D
    {
        public Sides FromSide;
        public Sides ToSide;
        public int RotationZAxis;
        public Axis HorizontalAxis;
        public Axis VerticalAxis;
        public float VerticalOffset;
        public float HorizontalOffset;

        public SwitchSides3D(Sides fromSide, Sides toSide, int rotationZAxis, Axis horizontalAxis, Axis verticalAxis, float verticalOffset, float horizontalOffset)
        {
            FromSide = fromSide;
            ToSide = toSide;
            RotationZAxis = rotationZAxis;
            HorizontalAxis = horizontalAxis;
            VerticalAxis = verticalAxis;
            VerticalOffset = verticalOffset;
            HorizontalOffset = horizontalOffset;
        }
    }

    /// <summary>
    /// Crossing the rim of a plane or disc to its other face: the player's point on the rim, its point on the other
    /// face, and the axis the camera turns about.
    /// </summary>
    public class SwitchSides2D
    {
        public Sides ToSide;
        public Vector3 PlayerTransitionPosAdjusted;
        public Vector3 PlayerPosAdjusted;
        public Vector3 HackMoveAxis;

        public SwitchSides2D(Sides toSide, Vector3 playerTransitionPosAdjusted, Vector3 playerPosAdjusted, Vector3 hackMoveAxis)
        {
            ToSide = toSide;
            PlayerTransitionPosAdjusted = playerTransitionPosAdjusted;
            PlayerPosAdjusted = playerPosAdjusted;
            HackMoveAxis = hackMoveAxis;
        }
    }

    /// <summary>
    /// The geometry's trigger sides: their materials and renderers.
    /// </summary>
    public class SideComponents
    {
        public Material SideMaterial;
        public Material SideFlashMaterial;

        public Renderer FrontRenderer;
        public Renderer BackRenderer;
        public Renderer LeftRenderer;
        public Renderer RightRenderer;
        public Renderer TopRenderer;
        public Renderer BottomRenderer;
    }

    #endregion
}
