/*
 * Supplies the numbers and lookup tables that move a camera and a player around the faces of a
 * level shape, and builds six invisible trigger walls around that shape. The constructor turns the
 * geometry kind and its dimensions into player-plane offsets, a camera distance and a
 * cross-section width, and every later method reads those fields. Camera methods turn an
 * orientation (0, 90, 180 or 270) and a target side into a target pose, a clamped transition time
 * and Bezier control points. Movement and side-switch methods turn side, orientation and direction
 * into axes, signs and destinations built from the player offsets.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Brirovex
{
    #region LevelMethods

    /// <summary>
    /// Holds no per-frame state: everything here is fixed by the constructor and then only read, so
    /// one instance serves a level for as long as its geometry and dimensions stay the same.
    /// </summary>
    public class LevelMethods
    {
        #region - Properties -

        /// <summary>
        /// Distance from the origin at which orthographic camera targets sit on the chosen face's
        /// axis. Perspective targets use 83.3 percent of it.
        /// </summary>
        public float CameraOffset;

        /// <summary>
        /// Distance from the origin to the plane the player travels on, one value per world axis.
        /// Movement and side-switch results use it with a sign that depends on the side: negative
        /// for Front, Left and Bottom, positive for Back, Right and Top.
        /// </summary>
        public float playerOffsetX;
        public float playerOffsetY;
        public float playerOffsetZ;

        /// <summary>
        /// Set only when the geometry is Sphere. For any other geometry it stays 0, and so does
        /// SphereOffsetX5, which is always five times this value.
        /// </summary>
        public float SphereOffset;
        public float SphereOffsetX5;

        /// <summary>
        /// Width across the shape along X. Plane and Cube use x as given. Disc and Cylinder use
        /// twice x, the same doubled x that GenerateCylinderSides uses for its wall width.
        /// </summary>
        public float CrossSection;

        public float SwitchSideAdjustment;

        #endregion

        #region - Fields -

        /// <summary>
        /// Chooses the branches taken in SetCameraPositions, GetPerspectiveCameraAdjustment,
        /// GetSwitchSides2D and GenerateGeometrySides. The constructor always overwrites this
        /// initial value.
        /// </summary>
        private Geometries levelGeometry = new Geometries();
        /// <summary>
        /// Kept only so that GenerateGeometrySides can later size the walls from the same
        /// dimensions the offsets were derived from.
        /// </summary>
        private Vector3 geometryDimensions = new Vector3();

        #endregion

        #region - Constructors -

        /// <summary>
        /// Records the geometry and the camera distance, then derives the player offsets and
        /// CrossSection with a spacing of 0.75 beyond the shape's surface. Shapes that are sized by
        /// half-extents are halved before the spacing is added, and round shapes are not. Callers
        /// should create this object before asking for any moves, because every destination comes
        /// from these fields.
        /// </summary>
        public LevelMethods(Geometries geometry, Vector3 geomDimensions, float camOffset)
        {
            // Gap between the shape's surface and the plane the player moves on. The cube walls
            // built later sit a further 0.25 beyond it.
            float playerOffsetSpacing = 0.75f;

            CameraOffset = camOffset;
            SwitchSideAdjustment = 1.7f;

            levelGeometry = geometry;
            geometryDimensions = geomDimensions;

            // Round shapes use x, y and z whole, while box shapes use half of each, so for round
            // shapes the dimensions act as distances from the centre.
            switch (geometry)
            {
                case Geometries.Plane:
                case Geometries.Cube:
                    // Example: a cube of (10, 10, 10) gives 10 / 2 + 0.75 = 5.75 on every axis and
                    // a CrossSection of 10.
                    playerOffsetX = geomDimensions.x / 2 + playerOffsetSpacing;
                    playerOffsetY = geomDimensions.y / 2 + playerOffsetSpacing;
                    playerOffsetZ = geomDimensions.z / 2 + playerOffsetSpacing;
                    CrossSection = geomDimensions.x;
                    break;

                case Geometries.Disc:
                case Geometries.Cylinder:
                    // Example: a cylinder of (5, 5, 12) gives player offsets (5.75, 5.75, 12.75)
                    // and a CrossSection of 10.
                    playerOffsetX = geomDimensions.x + playerOffsetSpacing;
                    playerOffsetY = geomDimensions.y + playerOffsetSpacing;
                    playerOffsetZ = geomDimensions.z + playerOffsetSpacing;
                    CrossSection = geomDimensions.x * 2;
                    break;

                case Geometries.Sphere:
                    // Example: x = 20 gives SphereOffset 10 + 0.75 = 10.75 and SphereOffsetX5
                    // 53.75. The Abs only changes the result when x is below -1.5. The per-axis
                    // player offsets stay 0 for a sphere.
                    SphereOffset = Mathf.Abs(geomDimensions.x / 2 + playerOffsetSpacing);
                    SphereOffsetX5 = SphereOffset * 5;
                    CrossSection = geomDimensions.x;
                    break;

                // Pyramid sets nothing here, so every player offset and CrossSection stays 0, and
                // any move computed later gets a destination of 0.
                case Geometries.Pyramid:
                    break;

                // The error is only logged. The object is still constructed, with zero offsets.
                case Geometries.None:
                    Debug.LogError("Geometries cannot be set to none!");
                    break;
            }
        }

        #endregion

        #region - Methods -

        /// <summary>
        /// Fills a caller-owned CameraPositions for a move of the camera to toSide at the given
        /// orientation. The current fields come from the live transform. The target pose comes from
        /// the orthographic or perspective table, and the transition time and curve both come from
        /// the current position and that target.
        /// </summary>
        public void SetCameraPositions(CameraPositions cameraPositions, Transform cameraTransform, int orientation, Sides toSide)
        {
            // The current fields are written before the lookup, so even when no target is found
            // the caller's object already holds the camera's present pose and orientation.
            cameraPositions.CurrentCameraOrientation = orientation;
            cameraPositions.CurrentCameraPosition = cameraTransform.position;
            cameraPositions.CurrentCameraRotation = cameraTransform.rotation;

            CameraTargetValues result = null;

            // A sphere always uses the orthographic table, whatever the global camera mode is.
            if (levelGeometry == Geometries.Sphere)
                result = GetCameraTargetValues_Orthographic(orientation, toSide);
            else if (levelGeometry == Geometries.Cylinder)
            {
                // On a cylinder, only the Front and Back ends follow the global camera mode. The
                // curved Left, Right, Top and Bottom sides always get the orthographic pose.
                if (toSide == Sides.Front || toSide == Sides.Back)
                {
                    // Reads the shared global mode rather than a parameter. If the mode is neither
                    // of the two cases, result stays null and the error below is logged.
                    switch (GameValues.CameraMode)
                    {
                        case CameraModes.Orthographic:
                            result = GetCameraTargetValues_Orthographic(orientation, toSide);
                            break;
                        case CameraModes.Perspective:
                            result = GetCameraTargetValues_Perspective(orientation, toSide);
                            break;
                    }
                }
                else
                    result = GetCameraTargetValues_Orthographic(orientation, toSide);
            }
            else
            {
                // Plane, Disc, Cube, Pyramid and None all follow the global mode directly.
                switch (GameValues.CameraMode)
                {
                    case CameraModes.Orthographic:
                        result = GetCameraTargetValues_Orthographic(orientation, toSide);
                        break;
                    case CameraModes.Perspective:
                        result = GetCameraTargetValues_Perspective(orientation, toSide);
                        break;
                }
            }

            // Both lookup methods always return a new object, so this branch is reached only when
            // the camera mode matched neither case. The target, time and curve fields are then
            // left as they were.
            if (result == null)
            {
                Debug.LogError("Could not find result for : " + toSide + " side at orientation: " + orientation + " in SetCameraTargetValues()");
                return;
            }

            cameraPositions.TargetCameraRotation = result.CameraRotation;
            cameraPositions.TargetCameraPosition = result.CameraPosition;

            // Uses the straight-line distance between the two positions, not the length of the
            // curve, so the clamp in CalculateTransitionTime decides the duration.
            cameraPositions.TransitionTime = CalculateTransitionTime(cameraTransform.position, result.CameraPosition);
            // The curve starts at the camera's present position, not at any earlier target, so a
            // move that begins mid-transition starts from where the camera actually is.
            cameraPositions.Points = PlotBezierPoints(cameraTransform.position, result.CameraPosition);
        }

        /// <summary>
        /// Builds and returns a new CameraPositions for an explicit orientation and camera mode. It
        /// ignores both the level geometry and the global mode, so a sphere can get a perspective
        /// pose through this method. It returns null when the mode matches neither table.
        /// </summary>
        public CameraPositions GetCameraPositionsExplicit(Transform cameraTransform, Sides toSide, int targetOrientation, CameraModes cameraMode)
        {
            CameraPositions cameraPositions = new CameraPositions();

            cameraPositions.CurrentCameraOrientation = targetOrientation;
            cameraPositions.CurrentCameraPosition = cameraTransform.position;
            cameraPositions.CurrentCameraRotation = cameraTransform.rotation;

            CameraTargetValues result = null;

            // The chosen mode applies to every side and every geometry here, unlike the
            // geometry-dependent choice made in SetCameraPositions.
            switch (cameraMode)
            {
                case CameraModes.Orthographic:
                    result = GetCameraTargetValues_Orthographic(targetOrientation, toSide);
                    break;
                case CameraModes.Perspective:
                    result = GetCameraTargetValues_Perspective(targetOrientation, toSide);
                    break;
            }

            if (result == null)
            {
                Debug.LogError("Could not find result for : " + toSide + " side at orientation: " + targetOrientation + " in SetCameraTargetValues()");
                // The null return and the error log replace the partly filled object, so callers
                // must check for null before reading any field.
                return null;
            }

            cameraPositions.TargetCameraRotation = result.CameraRotation;
            cameraPositions.TargetCameraPosition = result.CameraPosition;

            cameraPositions.TransitionTime = CalculateTransitionTime(cameraTransform.position, result.CameraPosition);
            cameraPositions.Points = PlotBezierPoints(cameraTransform.position, result.CameraPosition);

            return cameraPositions;
        }

        /// <summary>
        /// Same as the overload above, except that the orientation comes from the camera's own
        /// current roll and yaw as read by GetCubicOrientation for toSide. That derived orientation
        /// is both stored as the current orientation and used to look up the target.
        /// </summary>
        public CameraPositions GetCameraPositionsExplicit(Transform cameraTransform, Sides toSide, CameraModes cameraMode)
        {
            CameraPositions cameraPositions = new CameraPositions();

            // The flag that GetCubicOrientation returns is not checked here. Only its Orientation
            // is used, which is 0 when no band matched.
            OrientationValues orientationValues = GetCubicOrientation(cameraTransform, toSide);

            cameraPositions.CurrentCameraOrientation = orientationValues.Orientation;
            cameraPositions.CurrentCameraPosition = cameraTransform.position;
            cameraPositions.CurrentCameraRotation = cameraTransform.rotation;

            CameraTargetValues result = null;

            switch (cameraMode)
            {
                case CameraModes.Orthographic:
                    result = GetCameraTargetValues_Orthographic(orientationValues.Orientation, toSide);
                    break;
                case CameraModes.Perspective:
                    result = GetCameraTargetValues_Perspective(orientationValues.Orientation, toSide);
                    break;
            }

            if (result == null)
            {
                Debug.LogError("Could not find result for : " + toSide + " side at orientation: " + orientationValues.Orientation + " in SetCameraTargetValues()");
                return null;
            }

            cameraPositions.TargetCameraRotation = result.CameraRotation;
            cameraPositions.TargetCameraPosition = result.CameraPosition;

            cameraPositions.TransitionTime = CalculateTransitionTime(cameraTransform.position, result.CameraPosition);
            cameraPositions.Points = PlotBezierPoints(cameraTransform.position, result.CameraPosition);

            return cameraPositions;
        }

        /// <summary>
        /// Snaps the camera's current Euler angles to the nearest of 0, 90, 180 or 270 as seen from
        /// the given side. The four vertical sides read only the Z roll. Top and Bottom combine
        /// roll and yaw, because looking straight down or up turns a change of yaw into an
        /// on-screen rotation.
        /// </summary>
        public OrientationValues GetCubicOrientation(Transform cameraTransform, Sides side)
        {
            // Unity reports Euler angles in the range 0 to 360, and the bands below split that
            // range into four 90-degree quarters centred on 0, 90, 180 and 270.
            float rotationY = cameraTransform.eulerAngles.y;
            float rotationZ = cameraTransform.eulerAngles.z;

            bool defaultOrientation = false;
            int orientation = 0;

            switch (side)
            {
                case Sides.Front:
                case Sides.Back:
                case Sides.Left:
                case Sides.Right:
                    // Roll maps in reverse: a Z roll of 300 falls in (225, 315] and gives 90,
                    // while a roll of 90 gives 270. This matches the orthographic table, where
                    // orientation 90 on a vertical side uses Z roll 270.
                    if (rotationZ > 315 || rotationZ <= 45)
                        orientation = 0;
                    else if (rotationZ > 225 && rotationZ <= 315)
                        orientation = 90;
                    else if (rotationZ > 135 && rotationZ <= 225)
                        orientation = 180;
                    else if (rotationZ > 45 && rotationZ <= 135)
                        orientation = 270;
                    else
                        defaultOrientation = true;
                    break;
                case Sides.Top:
                    // On Top, roll and yaw combine. Within each roll band, the yaw bands shift the
                    // result by a further quarter turn.
                    if (rotationZ > 315 || rotationZ <= 45)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 0;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 90;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 180;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 270;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 45 && rotationZ <= 135)
                    {
                        // Example: roll 100 and yaw 180 falls in this band with yaw in (135, 225],
                        // which gives 90. Each roll band rotates the yaw-to-orientation mapping by
                        // one step.
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 270;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 0;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 90;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 180;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 135 && rotationZ <= 225)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 180;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 270;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 0;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 90;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 225 && rotationZ <= 315)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 90;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 180;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 270;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 0;
                        else
                            defaultOrientation = true;
                    }
                    else
                        defaultOrientation = true;
                    // For values in 0 to 360 the four roll bands and four yaw bands cover every
                    // angle, so the else branches are reached only by values that fail every
                    // comparison, such as NaN.
                    break;
                case Sides.Bottom:
                    // Bottom turns the opposite way from Top: with roll near 0, a yaw in (45, 135]
                    // gives 270 here but 90 on Top.
                    if (rotationZ > 315 || rotationZ <= 45)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 0;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 270;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 180;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 90;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 45 && rotationZ <= 135)
                    {
                        // Example: roll 90 with yaw 0 gives 270, and each further quarter of yaw
                        // steps the result down by 90.
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 270;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 180;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 90;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 0;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 135 && rotationZ <= 225)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 180;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 90;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 0;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 270;
                        else
                            defaultOrientation = true;
                    }
                    else if (rotationZ > 225 && rotationZ <= 315)
                    {
                        if (rotationY > 315 || rotationY <= 45)
                            orientation = 90;
                        else if (rotationY > 45 && rotationY <= 135)
                            orientation = 0;
                        else if (rotationY > 135 && rotationY <= 225)
                            orientation = 270;
                        else if (rotationY > 225 && rotationY <= 315)
                            orientation = 180;
                        else
                            defaultOrientation = true;
                    }
                    else
                        defaultOrientation = true;
                    break;
            }

            // A side outside the six cases, such as None, matches no case and returns orientation
            // 0 with the flag still false. The warning fires only when a band check failed.
            if (defaultOrientation)
                Debug.LogWarning("default orientation is true!");

            // The flag travels with the result so that callers can tell a real 0 from a fallback
            // 0.
            return new OrientationValues(defaultOrientation, orientation);
        }

        /// <summary>
        /// Folds orientations one full turn too large back into 0 to 270. Example: 450 becomes 90.
        /// Because it tests the absolute value, -450 also becomes 90. Values such as -90, 720 or 45
        /// are returned unchanged.
        /// </summary>
        public int NormalizeOrientation(int orientation)
        {
            int normalizedOrientation = orientation;

            // Only the exact values 360, 450, 540 and 630 have cases, so an orientation has to be
            // a multiple of 90 below 720 to be folded.
            switch (Mathf.Abs(orientation))
            {
                case 360:
                    normalizedOrientation = 0;
                    break;
                case 450:
                    normalizedOrientation = 90;
                    break;
                case 540:
                    normalizedOrientation = 180;
                    break;
                case 630:
                    normalizedOrientation = 270;
                    break;
            }

            return normalizedOrientation;
        }

        /// <summary>
        /// Returns the camera pose for a square-on view of a face at the given orientation. The
        /// position lies on the face's axis at CameraOffset from the origin. The rotation looks
        /// back through the origin, with the orientation added as roll on the vertical sides and as
        /// yaw on Top and Bottom.
        /// </summary>
        public CameraTargetValues GetCameraTargetValues_Orthographic(int orientation, Sides side)
        {
            // The distance is the constructor's camera offset, unreduced, unlike the 0.833 factor
            // used for perspective.
            float offset = CameraOffset;

            Vector3 cameraRotation = Vector3.zero;
            // An orientation outside 0, 90, 180 and 270, or a side outside the six, leaves both
            // vectors at zero. A result is still returned, so callers' null checks do not catch
            // it.
            Vector3 cameraPosition = Vector3.zero;

            switch (orientation)
            {
                case 0:
                    switch (side)
                    {
                        case Sides.Front:
                            cameraRotation = new Vector3(0f, 0f, 0f);
                            // The two off-axis coordinates are 0.01 instead of 0. PlotBezierPoints
                            // takes the cross product of start and target, and between opposite
                            // faces this keeps it non-zero. Front (0.01, 0.01, -o) and Back (0.01,
                            // 0.01, o) give (0.02o, -0.02o, 0).
                            cameraPosition = new Vector3(0.01f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 180f, 0f);
                            cameraPosition = new Vector3(0.01f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 90f, 0f);
                            cameraPosition = new Vector3(-offset, 0.01f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 270f, 0f);
                            cameraPosition = new Vector3(offset, 0.01f, 0.01f);
                            break;
                        case Sides.Top:
                            // A pitch of 90 looks straight down from +Y at the Top face, and a
                            // pitch of 270 looks up from -Y at the Bottom.
                            cameraRotation = new Vector3(90f, 0f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(270f, 0f, 0f);
                            cameraPosition = new Vector3(0.01f, -offset, 0.01f);
                            break;
                    }
                    break;
                // For orientation 90 the vertical sides add a Z roll of 270. Top and Bottom
                // instead change yaw, to 90 and 270 respectively, because their camera looks along
                // Y.
                case 90:
                    switch (side)
                    {
                        case Sides.Front:
                            cameraRotation = new Vector3(0f, 0f, 270f);
                            cameraPosition = new Vector3(0.01f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 180f, 270f);
                            cameraPosition = new Vector3(0.01f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 90f, 270f);
                            cameraPosition = new Vector3(-offset, 0.01f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 270f, 270f);
                            cameraPosition = new Vector3(offset, 0.01f, 0.01f);
                            break;
                        case Sides.Top:
                            cameraRotation = new Vector3(90f, 90f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(270f, 270f, 0f);
                            cameraPosition = new Vector3(0.01f, -offset, 0.01f);
                            break;
                    }
                    break;
                // At 180 every vertical side rolls 180, and Top and Bottom both use yaw 180.
                case 180:
                    switch (side)
                    {
                        case Sides.Front:
                            cameraRotation = new Vector3(0f, 0f, 180f);
                            cameraPosition = new Vector3(0.01f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 180f, 180f);
                            cameraPosition = new Vector3(0.01f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 90f, 180f);
                            cameraPosition = new Vector3(-offset, 0.01f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 270f, 180f);
                            cameraPosition = new Vector3(offset, 0.01f, 0.01f);
                            break;
                        case Sides.Top:
                            cameraRotation = new Vector3(90f, 180f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(270f, 180f, 0f);
                            cameraPosition = new Vector3(0.01f, -offset, 0.01f);
                            break;
                    }
                    break;
                // At 270 the vertical sides roll 90. Top uses yaw 270 and Bottom yaw 90, mirroring
                // the 90 case.
                case 270:
                    switch (side)
                    {
                        case Sides.Front:
                            cameraRotation = new Vector3(0f, 0f, 90f);
                            cameraPosition = new Vector3(0.01f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 180f, 90f);
                            cameraPosition = new Vector3(0.01f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 90f, 90f);
                            cameraPosition = new Vector3(-offset, 0.01f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 270f, 90f);
                            cameraPosition = new Vector3(offset, 0.01f, 0.01f);
                            break;
                        case Sides.Top:
                            cameraRotation = new Vector3(90f, 270f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(270f, 90f, 0f);
                            cameraPosition = new Vector3(0.01f, -offset, 0.01f);
                            break;
                    }
                    break;
            }

            // Angles are returned as Euler degrees. The caller stores them as the target rotation
            // without converting.
            return new CameraTargetValues(cameraRotation, cameraPosition);
        }

        /// <summary>
        /// Returns a perspective pose for the same side and orientation keys. The camera is pulled
        /// in to 83.3 percent of CameraOffset, displaced 13.25 units off the face's axis, and
        /// tilted 33.5 degrees back toward the centre. The direction of the displacement turns with
        /// the orientation.
        /// </summary>
        public CameraTargetValues GetCameraTargetValues_Perspective(int orientation, Sides side)
        {
            // Example: a CameraOffset of 30 gives 30 - 5.01 = 24.99.
            float offset = CameraOffset - (CameraOffset * 0.167f);

            Vector3 cameraRotation = Vector3.zero;
            Vector3 cameraPosition = Vector3.zero;

            switch (orientation)
            {
                case 0:
                    switch (side)
                    {
                        case Sides.Front:
                            // A pitch of 326.5 is -33.5, which tilts the view upward by 33.5
                            // degrees. That compensates for the camera sitting 13.25 units below
                            // the face's centre line.
                            cameraRotation = new Vector3(326.5f, 0f, 0f);
                            cameraPosition = new Vector3(0.01f, -13.25f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(326.5f, 180f, 0f);
                            cameraPosition = new Vector3(0.01f, -13.25f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(326.5f, 90f, 0f);
                            cameraPosition = new Vector3(-offset, -13.25f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(326.5f, 270f, 0f);
                            cameraPosition = new Vector3(offset, -13.25f, 0.01f);
                            break;
                        case Sides.Top:
                            // For Top, the pitch is 90 - 33.5 = 56.5, and the displacement moves
                            // onto Z (-13.25) because this camera looks down along Y.
                            cameraRotation = new Vector3(56.5f, 0f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, -13.25f);
                            break;
                        case Sides.Bottom:
                            // For Bottom, the pitch is 270 + 33.5 = 303.5 with yaw and roll both
                            // 180, and the 13.25 displacement goes to +Z, the reverse of Top.
                            cameraRotation = new Vector3(303.5f, 180f, 180f);
                            cameraPosition = new Vector3(0.01f, -offset, 13.25f);
                            break;
                    }
                    break;
                case 90:
                    switch (side)
                    {
                        case Sides.Front:
                            // At orientation 90 the tilt moves from pitch into yaw (33.5 for
                            // Front), and the 13.25 shift moves onto X, because the rolled view
                            // turns the screen's vertical onto world X.
                            cameraRotation = new Vector3(0f, 33.5f, 270f);
                            cameraPosition = new Vector3(-13.25f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 213.5f, 270f);
                            cameraPosition = new Vector3(13.25f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 123.5f, 270f);
                            cameraPosition = new Vector3(-offset, 0.01f, 13.25f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 303.5f, 270f);
                            cameraPosition = new Vector3(offset, 0.01f, -13.25f);
                            break;
                        case Sides.Top:
                            cameraRotation = new Vector3(56.5f, 90f, 0f);
                            cameraPosition = new Vector3(-13.25f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(303.5f, 90f, 180f);
                            cameraPosition = new Vector3(-13.25f, -offset, 0.01f);
                            break;
                    }
                    break;
                case 180:
                    switch (side)
                    {
                        case Sides.Front:
                            // At 180 the camera sits 13.25 above the axis and pitches down 33.5,
                            // with a roll of 180 turning the picture over.
                            cameraRotation = new Vector3(33.5f, 0f, 180f);
                            cameraPosition = new Vector3(0.01f, 13.25f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(33.5f, 180f, 180f);
                            cameraPosition = new Vector3(0.01f, 13.25f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(33.5f, 90f, 180f);
                            cameraPosition = new Vector3(-offset, 13.25f, 0.01f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(33.5f, 270f, 180f);
                            cameraPosition = new Vector3(offset, 13.25f, 0.01f);
                            break;
                        case Sides.Top:
                            cameraRotation = new Vector3(56.5f, 180f, 0f);
                            cameraPosition = new Vector3(0.01f, offset, 13.25f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(303.5f, 0f, 180f);
                            cameraPosition = new Vector3(0.01f, -offset, -13.25f);
                            break;
                    }
                    break;
                case 270:
                    switch (side)
                    {
                        case Sides.Front:
                            // At 270 the yaw tilt is reversed (326.5 for Front) and the shift goes
                            // to +X, mirroring orientation 90.
                            cameraRotation = new Vector3(0f, 326.5f, 90f);
                            cameraPosition = new Vector3(13.25f, 0.01f, -offset);
                            break;
                        case Sides.Back:
                            cameraRotation = new Vector3(0f, 146.5f, 90f);
                            cameraPosition = new Vector3(-13.25f, 0.01f, offset);
                            break;
                        case Sides.Left:
                            cameraRotation = new Vector3(0f, 56.5f, 90f);
                            cameraPosition = new Vector3(-offset, 0.01f, -13.25f);
                            break;
                        case Sides.Right:
                            cameraRotation = new Vector3(0f, 236.5f, 90f);
                            cameraPosition = new Vector3(offset, 0.01f, 13.25f);
                            break;
                        case Sides.Top:
                            // Top keeps a pitch of 56.5 at every orientation. Only the yaw turns
                            // and the 13.25 shift circles around.
                            cameraRotation = new Vector3(56.5f, 270f, 0f);
                            cameraPosition = new Vector3(13.25f, offset, 0.01f);
                            break;
                        case Sides.Bottom:
                            cameraRotation = new Vector3(303.5f, 270f, 180f);
                            cameraPosition = new Vector3(13.25f, -offset, 0.01f);
                            break;
                    }
                    break;
            }

            // As with the orthographic table, unmatched keys produce zero vectors rather than
            // null.
            return new CameraTargetValues(cameraRotation, cameraPosition);
        }

        /// <summary>
        /// Turns the straight-line distance of a camera move into a duration, in the same units as
        /// the clamp bounds. The result stays between 0.3 and 0.5.
        /// </summary>
        public float CalculateTransitionTime(Vector3 currentPos, Vector3 targetPos)
        {
            float distance = Mathf.Abs(Vector3.Distance(currentPos, targetPos));
            // Example: a distance of 80 gives 0.4. A distance of 30 gives 0.15, which clamps up to
            // 0.3, and 150 gives 0.75, which clamps down to 0.5.
            float calcTime = distance / 200;
            float adjustedTransitionTime = Mathf.Clamp(calcTime, 0.3f, 0.5f);

            return adjustedTransitionTime;
        }

        /// <summary>
        /// Builds four cubic Bezier points that bend the camera path around the origin instead of
        /// cutting through it. The two inner points are the start vector rotated a third and two
        /// thirds of the way toward the target.
        /// </summary>
        public BezierPoints PlotBezierPoints(Vector3 currentPos, Vector3 targetPos)
        {
            // The axis is perpendicular to both positions, measured from the origin. If the two
            // positions are parallel, the cross product is zero and normalizes to the zero vector.
            Vector3 axis = Vector3.Cross(currentPos, targetPos).normalized;
            // Unity's Vector3.Angle returns the unsigned angle between the two vectors, from 0 to
            // 180 degrees.
            float angle = Vector3.Angle(currentPos, targetPos);

            // Example: for a 90-degree move, point1 is the start rotated 30 degrees and point2
            // rotated 60 degrees. Both keep the start's distance from the origin, even if the
            // target is at a different distance.
            Vector3 point1 = Quaternion.AngleAxis(angle / 3, axis) * currentPos;
            Vector3 point2 = Quaternion.AngleAxis((angle / 3) * 2, axis) * currentPos;

            // Point order is start, control1, control2, end, which is the parameter order
            // BezierMove expects for p0 through p3.
            BezierPoints points = new BezierPoints(currentPos, point1, point2, targetPos);

            return points;
        }

        //Used to plot a 3D curved path that can be inverted by changing ps order
        public Vector3 BezierMove(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            //Returns the point traversed between p0 and p3 based on where t is in time
            return ((-p0 + 3 * (p1 - p2) + p3) * t * t * t + (3 * (p0 + p2) - 6 * p1) * t * t + 3 * (p1 - p0) * t + p0);
        }

        /// <summary>
        /// Looks up a fixed camera correction for a geometry id, within the table of the current
        /// level geometry only. An id from another shape's range, or any geometry other than Plane,
        /// Disc, Cube or Cylinder, returns 0.
        /// </summary>
        public float GetPerspectiveCameraAdjustment(int geometryId)
        {
            float adjustment = 0;

            // The outer switch uses the constructor's geometry, not the id. Cube id 3 on a Plane
            // level therefore returns 0.
            switch (levelGeometry)
            {
                case Geometries.Plane:
                    // Plane ids 25 to 32 map to values from -0.6 to -11. Each table grows more
                    // negative as the id rises.
                    switch (geometryId)
                    {
                        case 25:
                            adjustment = -0.6f;
                            break;
                        case 26:
                            adjustment = -1.2f;
                            break;
                        case 27:
                            adjustment = -2.6f;
                            break;
                        case 28:
                            adjustment = -4.25f;
                            break;
                        case 29:
                            adjustment = -5.6f;
                            break;
                        case 30:
                            adjustment = -7.6f;
                            break;
                        case 31:
                            adjustment = -9.5f;
                            break;
                        case 32:
                            adjustment = -11f;
                            break;
                    }
                    break;
                case Geometries.Disc:
                    switch (geometryId)
                    {
                        case 33:
                            adjustment = -1.9f;
                            break;
                        case 34:
                            adjustment = -5f;
                            break;
                        case 35:
                            adjustment = -6.6f;
                            break;
                        case 36:
                            adjustment = -7.3f;
                            break;
                        case 37:
                            adjustment = -8.7f;
                            break;
                        case 38:
                            adjustment = -9.5f;
                            break;
                        case 39:
                            adjustment = -11.8f;
                            break;
                        case 40:
                            adjustment = -13f;
                            break;
                    }
                    break;
                case Geometries.Cube:
                    // Cube is the only table with a positive entry: id 1 gives +1, and id 2 gives
                    // 0.
                    switch (geometryId)
                    {
                        case 1:
                            adjustment = 1f;
                            break;
                        case 2:
                            adjustment = 0;
                            break;
                        case 3:
                            adjustment = -1.4f;
                            break;
                        case 4:
                            adjustment = -2.5f;
                            break;
                        case 5:
                            adjustment = -3.8f;
                            break;
                        case 6:
                            adjustment = -5.5f;
                            break;
                        case 7:
                            adjustment = -7f;
                            break;
                        case 8:
                            adjustment = -9.1f;
                            break;
                    }
                    break;
                case Geometries.Cylinder:
                    // Cylinder ids 9 to 16 map to values from 0 to -12.
                    switch (geometryId)
                    {
                        case 9:
                            adjustment = 0;
                            break;
                        case 10:
                            adjustment = -0.5f;
                            break;
                        case 11:
                            adjustment = -2.1f;
                            break;
                        case 12:
                            adjustment = -3.8f;
                            break;
                        case 13:
                            adjustment = -6f;
                            break;
                        case 14:
                            adjustment = -7.2f;
                            break;
                        case 15:
                            adjustment = -8.7f;
                            break;
                        case 16:
                            adjustment = -12f;
                            break;
                    }
                    break;
                case Geometries.Sphere:
                    //geometry not supported
                    break;
                case Geometries.Pyramid:
                    //geometry not supported
                    break;
            }

            return adjustment;
        }

        /// <summary>
        /// Maps a screen direction on a cube face to a world axis. The orientation turns the
        /// mapping a quarter at a time, and the face decides which two world axes are in play. The
        /// side also fixes the axis along which the player stays pinned and the signed destination
        /// on it.
        /// </summary>
        public CubeMove GetCubeOrthoMove(int orientation, MoveDirections direction, Sides side)
        {
            // Any direction, orientation or side outside the handled cases leaves this at the zero
            // vector.
            Vector3 axis = Vector3.zero;

            Axis moveAxis = Axis.X;
            float moveDestination = 0f;

            // On Front at orientation 0, screen directions equal world directions. Each step of 90
            // rotates the four answers by one position in the cycle up, left, down, right.
            switch (side)
            {
                case Sides.Front:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.right;
                                    break;
                            }
                            break;
                        // Example: at 90, Up becomes world right and Left becomes world up,
                        // matching a camera rolled 270 as set in
                        // GetCameraTargetValues_Orthographic.
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.down;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.left;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.up;
                                    break;
                            }
                            break;
                    }
                    break;
                // Back keeps Up and Down but mirrors Left and Right, because it is viewed from +Z
                // looking toward -Z.
                case Sides.Back:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.left;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.down;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.right;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.up;
                                    break;
                            }
                            break;
                    }
                    break;
                // Left works in the Y and Z axes: screen left is world forward, since the camera
                // at -X faces +X.
                case Sides.Left:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.back;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.down;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.forward;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.up;
                                    break;
                            }
                            break;
                    }
                    break;
                // Right mirrors Left on Z: screen left is world back.
                case Sides.Right:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.forward;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.down;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.up;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.back;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.down;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.up;
                                    break;
                            }
                            break;
                    }
                    break;
                // Top works in X and Z: screen up is world forward, matching the camera looking
                // down with yaw 0.
                case Sides.Top:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.right;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.back;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.left;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.forward;
                                    break;
                            }
                            break;
                    }
                    break;
                // Bottom flips the vertical relative to Top: screen up is world back, while left
                // and right match Top at orientation 0.
                case Sides.Bottom:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.right;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.forward;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.back;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.left;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    axis = Vector3.left;
                                    break;
                                case MoveDirections.Down:
                                    axis = Vector3.right;
                                    break;
                                case MoveDirections.Left:
                                    axis = Vector3.forward;
                                    break;
                                case MoveDirections.Right:
                                    axis = Vector3.back;
                                    break;
                            }
                            break;
                    }
                    break;
            }

            // The second switch is independent of orientation and direction. It gives the axis
            // that stays fixed on this face and the value it is held at. Example: for Front on a
            // (10, 10, 10) cube this is Z at -5.75.
            switch (side)
            {
                case Sides.Front:
                    moveAxis = Axis.Z;
                    moveDestination = -playerOffsetZ;
                    break;
                case Sides.Back:
                    moveAxis = Axis.Z;
                    moveDestination = playerOffsetZ;
                    break;
                case Sides.Left:
                    moveAxis = Axis.X;
                    moveDestination = -playerOffsetX;
                    break;
                case Sides.Right:
                    moveAxis = Axis.X;
                    moveDestination = playerOffsetX;
                    break;
                case Sides.Top:
                    moveAxis = Axis.Y;
                    moveDestination = playerOffsetY;
                    break;
                case Sides.Bottom:
                    moveAxis = Axis.Y;
                    moveDestination = -playerOffsetY;
                    break;
            }

            // This CubeMove constructor takes the direction first. GetCubeFreeMove uses a
            // different constructor that takes the rotation last.
            return new CubeMove(axis, moveAxis, moveDestination);
        }

        /// <summary>
        /// Gives the Euler rotation that turns the player to face outward on a side at an
        /// orientation, with the same pinned axis and destination as GetCubeOrthoMove. The face
        /// sets the pitch or yaw, and the orientation becomes a negative Z roll.
        /// </summary>
        public CubeMove GetCubeFreeMove(int orientation, Sides side)
        {
            Vector3 rotateAxis = Vector3.zero;

            Axis moveAxis = Axis.X;
            float moveDestination = 0f;

            switch (side)
            {
                case Sides.Front:
                    switch (orientation)
                    {
                        case 0:
                            // Orientation maps straight to a roll of minus its value, so 90 gives
                            // -90 and 270 gives -270. An unmatched orientation leaves the rotation
                            // at zero.
                            rotateAxis = Vector3.zero;
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 0, -270);
                            break;
                    }
                    break;
                case Sides.Back:
                    switch (orientation)
                    {
                        case 0:
                            // Back adds a yaw of 180 to the Front values, Left 90 and Right 270.
                            // These are the same yaws the orthographic camera uses for those
                            // sides.
                            rotateAxis = new Vector3(0, 180, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 180, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 180, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 180, -270);
                            break;
                    }
                    break;
                case Sides.Left:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(0, 90, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 90, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 90, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 90, -270);
                            break;
                    }
                    break;
                case Sides.Right:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(0, 270, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 270, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 270, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 270, -270);
                            break;
                    }
                    break;
                case Sides.Top:
                    switch (orientation)
                    {
                        case 0:
                            // Top uses a pitch of 90 and Bottom a pitch of 270, again matching the
                            // orthographic camera's pitch for those faces.
                            rotateAxis = new Vector3(90, 0, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(90, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(90, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(90, 0, -270);
                            break;
                    }
                    break;
                case Sides.Bottom:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(270, 0, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(270, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(270, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(270, 0, -270);
                            break;
                    }
                    break;
            }

            // This destination table is the same as the one in GetCubeOrthoMove, so both kinds of
            // move pin the player to the same plane.
            switch (side)
            {
                case Sides.Front:
                    moveAxis = Axis.Z;
                    moveDestination = -playerOffsetZ;
                    break;
                case Sides.Back:
                    moveAxis = Axis.Z;
                    moveDestination = playerOffsetZ;
                    break;
                case Sides.Left:
                    moveAxis = Axis.X;
                    moveDestination = -playerOffsetX;
                    break;
                case Sides.Right:
                    moveAxis = Axis.X;
                    moveDestination = playerOffsetX;
                    break;
                case Sides.Top:
                    moveAxis = Axis.Y;
                    moveDestination = playerOffsetY;
                    break;
                case Sides.Bottom:
                    moveAxis = Axis.Y;
                    moveDestination = -playerOffsetY;
                    break;
            }

            // The argument order (axis, destination, rotation) selects the CubeMove constructor
            // for free movement.
            return new CubeMove(moveAxis, moveDestination, rotateAxis);
        }

        /// <summary>
        /// Maps a screen direction on a cylinder side to a world direction, in the same way as the
        /// cube table. It also flags moves that wrap around the curved surface and gives the
        /// rotational sense of each such move. Front and Back, the flat ends, return a zero
        /// direction, and only their pinned axis and destination are filled.
        /// </summary>
        public CylinderMove GetCylinderSideMove(int orientation, MoveDirections direction, Sides side)
        {
            Vector3 moveDirection = Vector3.zero;
            bool isNegative = false;

            Axis moveAxis = Axis.X;
            int reverseParity = 1;
            float moveDestination = 0f;

            // isNegative is true exactly when the direction lies in the XY plane, across the
            // curve. It is false when the direction runs along Z, the length of the cylinder.
            switch (side)
            {
                // The ends get no direction entries, so their moveDirection stays zero and
                // reverseParity stays 1.
                case Sides.Front:
                    isNegative = false;
                    break;
                case Sides.Back:
                    isNegative = false;
                    break;
                case Sides.Left:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                // reverseParity is the sign of the change in angle around the Z
                                // axis. Left sits at 180 degrees in XY, and moving toward +Y
                                // lowers that angle, so it is -1. Moving down raises it, so it is
                                // +1.
                                case MoveDirections.Up:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.forward;
                                    // Along-axis moves leave reverseParity at its default of 1,
                                    // because there is no rotation to sign.
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                            }
                            break;
                    }
                    break;
                // Right sits at 0 degrees, so moving up raises the angle (+1) and moving down
                // lowers it (-1). This is the reverse of Left.
                case Sides.Right:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.down;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.up;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                            }
                            break;
                    }
                    break;
                // Top sits at 90 degrees: moving toward -X raises the angle (+1) and toward +X
                // lowers it (-1).
                case Sides.Top:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                            }
                            break;
                    }
                    break;
                // Bottom sits at 270 degrees: moving toward -X lowers the angle (-1) and toward +X
                // raises it (+1), mirroring Top.
                case Sides.Bottom:
                    switch (orientation)
                    {
                        case 0:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                            }
                            break;
                        case 90:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                            }
                            break;
                        case 180:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                            }
                            break;
                        case 270:
                            switch (direction)
                            {
                                case MoveDirections.Up:
                                    moveDirection = Vector3.left;
                                    isNegative = true;
                                    reverseParity = -1;
                                    break;
                                case MoveDirections.Down:
                                    moveDirection = Vector3.right;
                                    isNegative = true;
                                    reverseParity = 1;
                                    break;
                                case MoveDirections.Left:
                                    moveDirection = Vector3.forward;
                                    isNegative = false;
                                    break;
                                case MoveDirections.Right:
                                    moveDirection = Vector3.back;
                                    isNegative = false;
                                    break;
                            }
                            break;
                    }
                    break;
            }

            // The pinned axis and destination use the cylinder's offsets, so Left is held at X =
            // -(x + 0.75).
            switch (side)
            {
                case Sides.Front:
                    moveAxis = Axis.Z;
                    moveDestination = -playerOffsetZ;
                    break;
                case Sides.Back:
                    moveAxis = Axis.Z;
                    moveDestination = playerOffsetZ;
                    break;
                case Sides.Left:
                    moveAxis = Axis.X;
                    moveDestination = -playerOffsetX;
                    break;
                case Sides.Right:
                    moveAxis = Axis.X;
                    moveDestination = playerOffsetX;
                    break;
                case Sides.Top:
                    moveAxis = Axis.Y;
                    moveDestination = playerOffsetY;
                    break;
                case Sides.Bottom:
                    moveAxis = Axis.Y;
                    moveDestination = -playerOffsetY;
                    break;
            }

            // The five-argument CylinderMove constructor carries both the wrap flag and the parity
            // sign.
            return new CylinderMove(moveDirection, moveAxis, moveDestination, isNegative, reverseParity);
        }

        /// <summary>
        /// Gives the free-movement rotation on a cylinder side. The values are identical to
        /// GetCubeFreeMove, with a negative Z roll equal to the orientation on top of each face's
        /// pitch or yaw, and the result is wrapped in a CylinderMove.
        /// </summary>
        public CylinderMove GetCylinderFreeMove(int orientation, Sides side)
        {
            Vector3 rotateAxis = Vector3.zero;

            Axis moveAxis = Axis.X;
            float moveDestination = 0f;

            switch (side)
            {
                case Sides.Front:
                    switch (orientation)
                    {
                        case 0:
                            // An unmatched orientation or side leaves the rotation at zero, as in
                            // the cube version.
                            rotateAxis = Vector3.zero;
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 0, -270);
                            break;
                    }
                    break;
                case Sides.Back:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(0, 180, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 180, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 180, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 180, -270);
                            break;
                    }
                    break;
                case Sides.Left:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(0, 90, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 90, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 90, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 90, -270);
                            break;
                    }
                    break;
                case Sides.Right:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(0, 270, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(0, 270, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(0, 270, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(0, 270, -270);
                            break;
                    }
                    break;
                case Sides.Top:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(90, 0, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(90, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(90, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(90, 0, -270);
                            break;
                    }
                    break;
                case Sides.Bottom:
                    switch (orientation)
                    {
                        case 0:
                            rotateAxis = new Vector3(270, 0, 0);
                            break;
                        case 90:
                            rotateAxis = new Vector3(270, 0, -90);
                            break;
                        case 180:
                            rotateAxis = new Vector3(270, 0, -180);
                            break;
                        case 270:
                            rotateAxis = new Vector3(270, 0, -270);
                            break;
                    }
                    break;
            }

            // Same pinned axis and signed offsets as the other move builders, so free and directed
            // moves agree on the plane.
            switch (side)
            {
                case Sides.Front:
                    moveAxis = Axis.Z;
                    moveDestination = -playerOffsetZ;
                    break;
                case Sides.Back:
                    moveAxis = Axis.Z;
                    moveDestination = playerOffsetZ;
                    break;
                case Sides.Left:
                    moveAxis = Axis.X;
                    moveDestination = -playerOffsetX;
                    break;
                case Sides.Right:
                    moveAxis = Axis.X;
                    moveDestination = playerOffsetX;
                    break;
                case Sides.Top:
                    moveAxis = Axis.Y;
                    moveDestination = playerOffsetY;
                    break;
                case Sides.Bottom:
                    moveAxis = Axis.Y;
                    moveDestination = -playerOffsetY;
                    break;
            }

            return new CylinderMove(moveAxis, moveDestination, rotateAxis);
        }

        /// <summary>
        /// Describes a move from one face to an adjacent one. It gives the axis of the face being
        /// left with a ±1 sign, the axis and signed player offset of the face being entered, and a
        /// Z rotation for the new face. Opposite or identical pairs fall into the defaults and keep
        /// the initial values.
        /// </summary>
        public SwitchSides3D GetSwitchSides3D(Sides fromSide, Sides toSide)
        {
            // Defaults: X axes, a sign of +1, an offset of 0 and no rotation. Front to Back, for
            // example, changes only horizontalAxis and the sign.
            Axis verticalAxis = Axis.X;
            Axis horizontalAxis = Axis.X;
            float verticalOffset = 1;
            float horizontalOffset = 0;
            int rotationZAxis = 0;

            // This sign depends only on the face being left: +1 for Front, Left and Bottom, and -1
            // for Back, Right and Top.
            switch (fromSide)
            {
                case Sides.Front:
                    horizontalAxis = Axis.Z;
                    verticalOffset = 1;
                    break;
                case Sides.Back:
                    horizontalAxis = Axis.Z;
                    verticalOffset = -1;
                    break;
                case Sides.Left:
                    horizontalAxis = Axis.X;
                    verticalOffset = 1;
                    break;
                case Sides.Right:
                    horizontalAxis = Axis.X;
                    verticalOffset = -1;
                    break;
                case Sides.Top:
                    horizontalAxis = Axis.Y;
                    verticalOffset = -1;
                    break;
                case Sides.Bottom:
                    horizontalAxis = Axis.Y;
                    verticalOffset = 1;
                    break;
            }

            // The entered face sets its own normal axis and its destination with the same sign
            // rule as the move builders. Example: Front to Right on a (10, 10, 10) cube gives X
            // and 5.75.
            switch (fromSide)
            {
                case Sides.Front:
                case Sides.Back:
                    switch (toSide)
                    {
                        case Sides.Left:
                            verticalAxis = Axis.X;
                            horizontalOffset = -playerOffsetX;
                            break;
                        case Sides.Right:
                            verticalAxis = Axis.X;
                            horizontalOffset = playerOffsetX;
                            break;
                        case Sides.Top:
                            verticalAxis = Axis.Y;
                            horizontalOffset = playerOffsetY;
                            break;
                        case Sides.Bottom:
                            verticalAxis = Axis.Y;
                            horizontalOffset = -playerOffsetY;
                            break;
                        default:
                            break;
                    }
                    break;
                case Sides.Left:
                case Sides.Right:
                    switch (toSide)
                    {
                        case Sides.Front:
                            verticalAxis = Axis.Z;
                            horizontalOffset = -playerOffsetZ;
                            break;
                        case Sides.Back:
                            verticalAxis = Axis.Z;
                            horizontalOffset = playerOffsetZ;
                            break;
                        case Sides.Top:
                            verticalAxis = Axis.Y;
                            horizontalOffset = playerOffsetY;
                            break;
                        case Sides.Bottom:
                            verticalAxis = Axis.Y;
                            horizontalOffset = -playerOffsetY;
                            break;
                        default:
                            break;
                    }
                    break;
                // The zeros assigned here for Top and Bottom are always replaced by the fuller
                // table in the next switch, which gives the final rotation.
                case Sides.Top:
                case Sides.Bottom:
                    switch (toSide)
                    {
                        case Sides.Front:
                            verticalAxis = Axis.Z;
                            horizontalOffset = -playerOffsetZ;
                            rotationZAxis = 0;
                            break;
                        case Sides.Back:
                            verticalAxis = Axis.Z;
                            horizontalOffset = playerOffsetZ;
                            rotationZAxis = 0;
                            break;
                        case Sides.Left:
                            verticalAxis = Axis.X;
                            horizontalOffset = -playerOffsetX;
                            rotationZAxis = 0;
                            break;
                        case Sides.Right:
                            verticalAxis = Axis.X;
                            horizontalOffset = playerOffsetX;
                            rotationZAxis = 0;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Only some pairs need a turn. Back to Top or Bottom takes 180, and among the vertical
            // sides only Left and Right get 90 or 270 when heading to Top or Bottom.
            switch (fromSide)
            {
                case Sides.Front:
                    switch (toSide)
                    {
                        case Sides.Left:
                            rotationZAxis = 0;
                            break;
                        case Sides.Right:
                            rotationZAxis = 0;
                            break;
                        case Sides.Top:
                            rotationZAxis = 0;
                            break;
                        case Sides.Bottom:
                            rotationZAxis = 0;
                            break;
                        default:
                            break;
                    }
                    break;
                case Sides.Back:
                    switch (toSide)
                    {
                        case Sides.Left:
                            rotationZAxis = 0;
                            break;
                        case Sides.Right:
                            rotationZAxis = 0;
                            break;
                        case Sides.Top:
                            rotationZAxis = 180;
                            break;
                        case Sides.Bottom:
                            rotationZAxis = 180;
                            break;
                        default:
                            break;
                    }
                    break;
                case Sides.Left:
                    switch (toSide)
                    {
                        case Sides.Front:
                            rotationZAxis = 0;
                            break;
                        case Sides.Back:
                            rotationZAxis = 0;
                            break;
                        case Sides.Top:
                            // Left to Top is 90 and Left to Bottom is 270, while Right to Top is
                            // 270 and Right to Bottom is 90. These are mirrored signs for mirrored
                            // sides.
                            rotationZAxis = 90;
                            break;
                        case Sides.Bottom:
                            rotationZAxis = 270;
                            break;
                        default:
                            break;
                    }
                    break;
                case Sides.Right:
                    switch (toSide)
                    {
                        case Sides.Front:
                            rotationZAxis = 0;
                            break;
                        case Sides.Back:
                            rotationZAxis = 0;
                            break;
                        case Sides.Top:
                            rotationZAxis = 270;
                            break;
                        case Sides.Bottom:
                            rotationZAxis = 90;
                            break;
                        default:
                            break;
                    }
                    break;
                // Top to Left is 270 and Top to Right is 90, and Bottom reverses both. In both
                // cases, going to Back takes 180.
                case Sides.Top:
                    switch (toSide)
                    {
                        case Sides.Front:
                            rotationZAxis = 0;
                            break;
                        case Sides.Back:
                            rotationZAxis = 180;
                            break;
                        case Sides.Left:
                            rotationZAxis = 270;
                            break;
                        case Sides.Right:
                            rotationZAxis = 90;
                            break;
                        default:
                            break;
                    }
                    break;
                case Sides.Bottom:
                    switch (toSide)
                    {
                        case Sides.Front:
                            rotationZAxis = 0;
                            break;
                        case Sides.Back:
                            rotationZAxis = 180;
                            break;
                        case Sides.Left:
                            rotationZAxis = 90;
                            break;
                        case Sides.Right:
                            rotationZAxis = 270;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Both directions of travel are kept in the result, so the receiver can use fromSide
            // and toSide without recomputing them.
            return new SwitchSides3D(fromSide, toSide, rotationZAxis, horizontalAxis, verticalAxis, verticalOffset, horizontalOffset);
        }

        /// <summary>
        /// Computes a flip between the two flat faces of a Plane or Disc level, passing through one
        /// edge. It returns the opposite face, a point just past the edge in the z = 0 plane, the
        /// landing point on the new face, and a travel axis. For any other geometry both points
        /// stay at the origin, and only the face and axis are set.
        /// </summary>
        public SwitchSides2D GetSwitchSides2D(Sides fromSide, Sides thruSide, Vector3 playerPos)
        {
            // Anything other than Front leads to Front, so only Front and Back are meaningful
            // here.
            Sides toSide = Sides.None;
            if (fromSide == Sides.Front)
                toSide = Sides.Back;
            else
                toSide = Sides.Front;

            Vector3 hackMoveAxis = new Vector3();
            Vector3 playerPosAdjusted = new Vector3();
            Vector3 playerTransitionPosAdjusted = new Vector3();

            // The flip point is pushed out by 1 past the edge, and on a Plane the landing point is
            // pulled back in by 1.
            float offsetX = 1f;
            float offsetY = 1f;			        //Plane transition setting

            float offsetXT = 1f;

            float playerToSwitchThruX = 0;
            float playerToSwitchThruY = 0;

            //Set the adjusted player offsets
            if (levelGeometry == Geometries.Plane || (levelGeometry == Geometries.Disc))
            {
                // Example: a player at (4, 2, -5.75) crossing Right gives a flip point of (5, 2,
                // 0). A thruSide of Front or Back leaves both values at 0.
                switch (thruSide)
                {
                    case Sides.Left:
                        playerToSwitchThruX = (playerPos.x - offsetX);
                        playerToSwitchThruY = playerPos.y;
                        break;
                    case Sides.Right:
                        playerToSwitchThruX = (playerPos.x + offsetX);
                        playerToSwitchThruY = playerPos.y;
                        break;
                    case Sides.Top:
                        playerToSwitchThruX = playerPos.x;
                        playerToSwitchThruY = (playerPos.y + offsetY);
                        break;
                    case Sides.Bottom:
                        playerToSwitchThruX = playerPos.x;
                        playerToSwitchThruY = (playerPos.y - offsetY);
                        break;
                }

                // z is forced to 0, which puts the flip point halfway between the two faces.
                playerTransitionPosAdjusted.x = playerToSwitchThruX;
                playerTransitionPosAdjusted.y = playerToSwitchThruY;
                playerTransitionPosAdjusted.z = 0;
            }

            // For a Plane, the landing point mirrors z to the other face and moves 1 back inside
            // the edge. The same example lands at (3, 2, 5.75).
            if (levelGeometry == Geometries.Plane)
            {
                switch (thruSide)
                {
                    case Sides.Left:
                        playerPosAdjusted.x = (playerPos.x + offsetXT);
                        playerPosAdjusted.y = playerPos.y;
                        break;
                    case Sides.Right:
                        playerPosAdjusted.x = (playerPos.x - offsetXT);
                        playerPosAdjusted.y = playerPos.y;
                        break;
                    case Sides.Top:
                        playerPosAdjusted.x = playerPos.x;
                        playerPosAdjusted.y = (playerPos.y - 1);
                        break;
                    case Sides.Bottom:
                        playerPosAdjusted.x = playerPos.x;
                        playerPosAdjusted.y = (playerPos.y + 1);
                        break;
                }
                playerPosAdjusted.z = -playerPos.z;
            }
            else if (levelGeometry == Geometries.Disc)
            {
                // For a Disc, edges are measured radially from the centre of the current face: (0,
                // 0, -playerOffsetZ) for Front, and +playerOffsetZ otherwise.
                Vector3 switchThruCircle = new Vector3(0f, 0f, 0f);

                if (fromSide == Sides.Front)
                    switchThruCircle.z = -playerOffsetZ;
                else
                    switchThruCircle.z = playerOffsetZ;

                // When the player lies on that face's plane, this is a unit vector pointing
                // outward in XY from the disc centre.
                Vector3 planeMoveAdjustment = (playerPos - switchThruCircle).normalized;

                float playerDistance = Mathf.Abs(Vector3.Distance(switchThruCircle, playerPos));

                // Example: a player 6 units from the centre gets a flip point 7 units out along
                // the same ray, at z = 0. This overwrites the edge-based value set above.
                playerTransitionPosAdjusted = planeMoveAdjustment * (playerDistance + 1.0f);
                playerTransitionPosAdjusted.z = 0;

                // The landing point goes 1.2 units inward from the player's radius (4.8 in the
                // example), with z mirrored to the other face.
                playerPosAdjusted = planeMoveAdjustment * (playerDistance - 1.2f);
                playerPosAdjusted.z = -playerPos.z;
            }

            // This axis is a quarter turn from the crossing edge, so crossing Top gives right.
            // Back negates every Front value, because that face is seen from the other side.
            switch (fromSide)
            {
                case Sides.Front:
                    switch (thruSide)
                    {
                        case Sides.Top:
                            hackMoveAxis = Vector3.right;
                            break;
                        case Sides.Bottom:
                            hackMoveAxis = -(Vector3.right);
                            break;
                        case Sides.Left:
                            hackMoveAxis = Vector3.up;
                            break;
                        case Sides.Right:
                            hackMoveAxis = -(Vector3.up);
                            break;
                    }
                    break;
                case Sides.Back:
                    switch (thruSide)
                    {
                        case Sides.Top:
                            hackMoveAxis = -(Vector3.right);
                            break;
                        case Sides.Bottom:
                            hackMoveAxis = Vector3.right;
                            break;
                        case Sides.Left:
                            hackMoveAxis = -(Vector3.up);
                            break;
                        case Sides.Right:
                            hackMoveAxis = Vector3.up;
                            break;
                    }
                    break;
            }

            // The fields are passed in the order target face, flip point, landing point, axis.
            SwitchSides2D results = new SwitchSides2D(toSide, playerTransitionPosAdjusted, playerPosAdjusted, hackMoveAxis);

            return results;
        }

        /// <summary>
        /// Converts a transition time into a whole number of 0.02 steps. The player gets 3 extra
        /// steps. The cast truncates any fraction.
        /// </summary>
        public int GetSwitchSidesRate(float transitionTime, bool player)
        {
            int adjustedRate = 0;

            // Example: 0.4 gives 20 steps, or 23 for the player. The 0.3 and 0.5 clamp ends give
            // about 15 and 25.
            if (player)
                adjustedRate = (int)((transitionTime / 0.02f) + 3);
            else
                adjustedRate = (int)(transitionTime / 0.02f);

            return adjustedRate;
        }

        /// <summary>
        /// Looks up a rotation speed by geometry id. Ids 9 to 16 fall from 8.3 to 3.8, and ids 17
        /// to 24 fall from 52 to 17. Any other id, including zero and negatives, gets 32.
        /// </summary>
        public float GetRotationSpeed(int geomId)
        {
            switch (geomId)
            {
                case 9:
                    return 8.3f;
                case 10:
                    return 7.5f;
                case 11:
                    return 7f;
                case 12:
                    return 6.3f;
                case 13:
                    return 4.9f;
                case 14:
                    return 4.6f;
                case 15:
                    return 4.2f;
                case 16:
                    return 3.8f;
                case 17:
                    return 52f;
                case 18:
                    return 39f;
                case 19:
                    return 29f;
                case 20:
                    return 25f;
                case 21:
                    return 21f;
                case 22:
                    return 20f;
                case 23:
                    return 19f;
                case 24:
                    return 17f;
                default:
                    return 32f;
            }
        }

        #endregion

        #region - Utilities -

        /// <summary>
        /// Returns the first entry of the list. Null and empty lists both give None, and the loop
        /// always returns on its first pass.
        /// </summary>
        public Sides GetFirstSide(List<Sides> sideList)
        {
            if (sideList == null)
                return Sides.None;

            int count = sideList.Count;

            if (count > 0)
                for (int i = 0; i < count; i++)
                    return sideList[i];

            return Sides.None;
        }

        /// <summary>
        /// Returns the text before the first delimiter, or the whole string when the delimiter is
        /// absent. Example: "Cube_03" with '_' gives "Cube", and "_x" gives an empty string. A null
        /// name throws when Contains is called.
        /// </summary>
        public string SplitCompoundName(string compoundName, char delimiter)
        {
            string name = compoundName;

            if (compoundName.Contains(delimiter.ToString()))
            {
                // String.Split always returns at least one element, so the loop returns splits[0]
                // on its first pass.
                string[] splits = compoundName.Split(delimiter);
                int count = splits.Length;

                if (count > 0)
                    for (int i = 0; i < count; i++)
                        return splits[i];
            }

            return name;
        }

        #endregion

        #region - Generate Sides -

        /// <summary>
        /// Builds the six named side walls for the current geometry under parent and returns their
        /// renderers and shared materials. Plane and Cube share flat walls, and Disc and Cylinder
        /// share capped curved walls. For Pyramid or None it logs an error and returns null.
        /// </summary>
        public SideComponents GenerateGeometrySides(Transform parent)
        {
            SideComponents sides = null;

            switch (levelGeometry)
            {
                case Geometries.Plane:
                case Geometries.Cube:
                    // Uses the stored constructor dimensions, so the walls match the player
                    // offsets computed from the same numbers.
                    sides = GenerateCubeSides(parent, geometryDimensions);
                    break;

                case Geometries.Disc:
                case Geometries.Cylinder:
                    sides = GenerateCylinderSides(parent, geometryDimensions);
                    break;

                case Geometries.Sphere:
                    sides = GenerateSphereSides(parent, geometryDimensions);
                    break;

                case Geometries.Pyramid:
                    break;
            }

            if (sides == null)
                Debug.LogError("Side components were not assigned!");

            return sides;
        }

        /// <summary>
        /// Makes six flat, 0.01-thick trigger boxes enclosing the shape with 1 unit of clearance
        /// per side. All six share one invisible material, and a second cyan material is kept for
        /// flashing.
        /// </summary>
        private SideComponents GenerateCubeSides(Transform parent, Vector3 geomDimensions)
        {
            SideComponents sides = new SideComponents();

            // Adding 2 to each dimension puts each wall 1 beyond the surface. The player plane
            // sits at 0.75 beyond, so the walls are 0.25 further out.
            float wallSpacing = 2.0f;
            float depth = 0.01f;

            // Example: a (10, 10, 10) cube gives width, height and length of 12, with walls at ±6.
            float width = geomDimensions.x + wallSpacing;
            float height = geomDimensions.y + wallSpacing;
            float length = geomDimensions.z + wallSpacing;

            float halfWidth = width / 2;
            float halfHeight = height / 2;
            float halfLength = length / 2;

            // new Material copies the loaded asset, so changing this colour does not touch the
            // shared asset. The wall colour has alpha 0, which makes the walls invisible by
            // default.
            Material wallMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            Color wallColor = new Color(1f, 1f, 1f, 0f);

            wallMat.SetColor("_Color", wallColor);

            sides.SideMaterial = wallMat;

            Material flashMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            // The flash colour is cyan at 40 percent alpha. It is stored only on the result, for
            // callers to swap onto a wall.
            Color flashColor = new Color(0f, 0.95f, 1f, 0.40f);
            flashMat.SetColor("_Color", flashColor);

            sides.SideFlashMaterial = flashMat;

            // Unity's CreatePrimitive cube already has a BoxCollider, which is why the code below
            // fetches it instead of adding one.
            GameObject go_front = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_front.name = "Front";
            go_front.transform.position = new Vector3(0, 0, -halfLength);
            go_front.transform.localScale = new Vector3(width, height, depth);
            // Position is set before parenting, and assigning transform.parent keeps the world
            // position. The walls therefore sit around the world origin rather than around parent.
            go_front.transform.parent = parent;

            BoxCollider c_front = go_front.GetComponent<BoxCollider>();
            // The wall is made a trigger, so it reports overlaps without blocking movement.
            c_front.isTrigger = true;

            sides.FrontRenderer = go_front.GetComponent<Renderer>();
            // Assigning .material here sets the one shared wallMat instance on every wall.
            // Changing it through any one renderer's sharedMaterial would affect all six.
            sides.FrontRenderer.material = wallMat;

            GameObject go_back = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_back.name = "Back";
            go_back.transform.position = new Vector3(0, 0, halfLength);
            go_back.transform.localScale = new Vector3(width, height, depth);
            go_back.transform.parent = parent;

            BoxCollider c_back = go_back.GetComponent<BoxCollider>();
            c_back.isTrigger = true;

            sides.BackRenderer = go_back.GetComponent<Renderer>();
            sides.BackRenderer.material = wallMat;

            GameObject go_left = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_left.name = "Left";
            // Left and Right are thin in X, and Top and Bottom are thin in Y. Each spans the full
            // padded size on its other two axes.
            go_left.transform.position = new Vector3(-halfWidth, 0, 0);
            go_left.transform.localScale = new Vector3(depth, height, length);
            go_left.transform.parent = parent;

            BoxCollider c_left = go_left.GetComponent<BoxCollider>();
            c_left.isTrigger = true;

            sides.LeftRenderer = go_left.GetComponent<Renderer>();
            sides.LeftRenderer.material = wallMat;

            GameObject go_right = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_right.name = "Right";
            go_right.transform.position = new Vector3(halfWidth, 0, 0);
            go_right.transform.localScale = new Vector3(depth, height, length);
            go_right.transform.parent = parent;

            BoxCollider c_right = go_right.GetComponent<BoxCollider>();
            c_right.isTrigger = true;

            sides.RightRenderer = go_right.GetComponent<Renderer>();
            sides.RightRenderer.material = wallMat;

            GameObject go_top = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_top.name = "Top";
            go_top.transform.position = new Vector3(0, halfHeight, 0);
            go_top.transform.localScale = new Vector3(width, depth, length);
            go_top.transform.parent = parent;

            BoxCollider c_top = go_top.GetComponent<BoxCollider>();
            c_top.isTrigger = true;

            sides.TopRenderer = go_top.GetComponent<Renderer>();
            sides.TopRenderer.material = wallMat;

            GameObject go_bottom = GameObject.CreatePrimitive(PrimitiveType.Cube);
            go_bottom.name = "Bottom";
            go_bottom.transform.position = new Vector3(0, -halfHeight, 0);
            go_bottom.transform.localScale = new Vector3(width, depth, length);
            go_bottom.transform.parent = parent;

            BoxCollider c_bottom = go_bottom.GetComponent<BoxCollider>();
            c_bottom.isTrigger = true;

            sides.BottomRenderer = go_bottom.GetComponent<Renderer>();
            sides.BottomRenderer.material = wallMat;

            return sides;
        }

        /// <summary>
        /// Builds two flat end caps and four curved quarter-sides from prefabs. Each curved side is
        /// lined with a row of thin box triggers that follow the arc. Materials work as in the cube
        /// version.
        /// </summary>
        private SideComponents GenerateCylinderSides(Transform parent, Vector3 geomDimensions)
        {
            SideComponents sides = new SideComponents();

            Material wallMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            Color wallColor = new Color(1f, 1f, 1f, 0f);
            wallMat.SetColor("_Color", wallColor);

            sides.SideMaterial = wallMat;

            Material flashMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            Color flashColor = new Color(0f, 0.95f, 1f, 0.40f);
            flashMat.SetColor("_Color", flashColor);

            sides.SideFlashMaterial = flashMat;

            //Even though this is a Cylinder, we'll treat it as 4 sides with thin box colliders;
            float wallSpacing = 2.0f;
            // The caps sit 1.05 beyond z, which is 0.3 past the player plane at z + 0.75.
            float distanceFromCenter = geomDimensions.z + 1.05f;
            // Dimensions are doubled here, consistent with the constructor treating a cylinder's x
            // and y as distances from the centre.
            float width = geomDimensions.x * 2 + wallSpacing;
            float height = geomDimensions.y * 2 + wallSpacing;

            // The cap prefab is loaded by resource path. A missing asset would make the cast and
            // the field accesses below fail.
            GameObject go_front = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_End", typeof(GameObject)));
            go_front.name = "Front";
            go_front.transform.position = new Vector3(0, 0, -distanceFromCenter);
            go_front.transform.localScale = new Vector3(width, height, 1f);
            go_front.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            go_front.transform.parent = parent;

            // Unlike the primitive cube, the prefab instance gets a new BoxCollider. When a mesh
            // is present, Unity fits a newly added BoxCollider to its bounds.
            BoxCollider c_front = go_front.AddComponent<BoxCollider>();
            c_front.isTrigger = true;

            sides.FrontRenderer = go_front.GetComponent<Renderer>();
            sides.FrontRenderer.material = wallMat;

            GameObject go_back = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_End", typeof(GameObject)));
            go_back.name = "Back";
            go_back.transform.position = new Vector3(0, 0, distanceFromCenter);
            go_back.transform.localScale = new Vector3(width, height, 1f);
            go_back.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            go_back.transform.parent = parent;

            BoxCollider c_back = go_back.AddComponent<BoxCollider>();
            c_back.isTrigger = true;

            sides.BackRenderer = go_back.GetComponent<Renderer>();
            sides.BackRenderer.material = wallMat;

            //Create the curved sides;
            Vector3 outerBoundsSize = new Vector3(geomDimensions.x * 2 + (wallSpacing + 0.1f), geomDimensions.y * 2 + (wallSpacing + 0.1f), (geomDimensions.z * 2 + 2.25f));
            // The reciprocal of the side's scale is used later as each child collider's local
            // scale. That cancels the stretch of the side, so collider sizes are given in unscaled
            // units.
            Vector3 outerScaleRatio = new Vector3((1 / outerBoundsSize.x), (1 / outerBoundsSize.y), (1 / outerBoundsSize.z));

            float circumference = (Mathf.PI * outerBoundsSize.x) / 4;                           //pi * diameter / 4: the arc covered by one side
            // Example: x = 10 gives an outer width of 22.1 and a quarter arc of about 17.36.
            // Dividing by 2.2 and rounding gives 8 colliders per side.
            float colliderCount = Mathf.Round(circumference / 2.2f);
            float colliderAdjustment = 1.05f + 0.00f;                                           //The subtle distance we add to the distance from the center...

            // Each collider is as tall as its share of the arc, plus 0.8 percent overlap. In the
            // example that is about 2.19 by 0.01 by the padded length 2z + 2.25.
            Vector3 outerColliderSize = new Vector3(0.01f, ((circumference / colliderCount) * 1.008f), outerBoundsSize.z);
            // The collider centre sits at radius x + 1.05 along local -X. That is 11.05 in the
            // example, half the outer width of 22.1, so the boxes lie on the outer surface.
            Vector3 outerColliderCenter = new Vector3(-(geomDimensions.x + colliderAdjustment), 0f, 0f);

            // All four curved sides use the same prefab at the origin and differ only in their Z
            // rotation.
            GameObject go_left = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_Side", typeof(GameObject)));
            go_left.name = "Left";
            go_left.transform.position = Vector3.zero;
            go_left.transform.localScale = outerBoundsSize;
            go_left.transform.rotation = Quaternion.Euler(0, 0, 0f);
            go_left.transform.parent = parent;

            sides.LeftRenderer = go_left.GetComponent<Renderer>();
            sides.LeftRenderer.material = wallMat;
            AddCylinderSideColliders(go_left, outerColliderSize, outerColliderCenter, outerScaleRatio, colliderCount);

            GameObject go_right = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_Side", typeof(GameObject)));
            go_right.name = "Right";
            go_right.transform.position = Vector3.zero;
            go_right.transform.localScale = outerBoundsSize;
            // Rotating the -X arc about Z places it: 0 keeps it on Left, 180 moves it to +X
            // (Right), 270 to +Y (Top) and 90 to -Y (Bottom).
            go_right.transform.rotation = Quaternion.Euler(0, 0, 180f);
            go_right.transform.parent = parent;

            sides.RightRenderer = go_right.GetComponent<Renderer>();
            sides.RightRenderer.material = wallMat;
            AddCylinderSideColliders(go_right, outerColliderSize, outerColliderCenter, outerScaleRatio, colliderCount);

            GameObject go_top = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_Side", typeof(GameObject)));
            go_top.name = "Top";
            go_top.transform.position = Vector3.zero;
            go_top.transform.localScale = outerBoundsSize;
            go_top.transform.rotation = Quaternion.Euler(0, 0, 270f);
            go_top.transform.parent = parent;

            sides.TopRenderer = go_top.GetComponent<Renderer>();
            sides.TopRenderer.material = wallMat;
            AddCylinderSideColliders(go_top, outerColliderSize, outerColliderCenter, outerScaleRatio, colliderCount);

            GameObject go_bottom = (GameObject)Object.Instantiate(Resources.Load("Mazes/Cylinders/Colliders/cyl_Side", typeof(GameObject)));
            go_bottom.name = "Bottom";
            go_bottom.transform.position = Vector3.zero;
            go_bottom.transform.localScale = outerBoundsSize;
            go_bottom.transform.rotation = Quaternion.Euler(0, 0, 90f);
            go_bottom.transform.parent = parent;

            sides.BottomRenderer = go_bottom.GetComponent<Renderer>();
            sides.BottomRenderer.material = wallMat;
            AddCylinderSideColliders(go_bottom, outerColliderSize, outerColliderCenter, outerScaleRatio, colliderCount);

            return sides;
        }

        /// <summary>
        /// Fans colliderCount thin boxes across the 90 degrees of one curved side. They are evenly
        /// spaced and centred on the side's middle, and each is a child named side name,
        /// underscore, and index from 1.
        /// </summary>
        private void AddCylinderSideColliders(GameObject side, Vector3 size, Vector3 center, Vector3 scaleRatio, float colliderCount)
        {
            //Setup our cylinder side step count
            int sideIndex = 1;  //Offset 1 since we need colliders index 1 to [Count]

            // Example: 8 colliders give a step of 11.25 degrees. With a count of 0 the step is
            // infinite, but the loop below creates nothing.
            float rotationStep = 90 / colliderCount;
            float currentRotationZ = 0f;

            // Both branches start half a step inside -45. The even case computes step / 2 - 45
            // (-39.375 for 8), and the odd case -step × (count - 1) / 2 (about -38.57 for 7). The
            // last box lands the same distance inside +45.
            if (colliderCount % 2 == 0)
            {
                float halfWidth = rotationStep / 2;
                currentRotationZ = halfWidth - 45;
            }
            else
                currentRotationZ = -rotationStep * ((colliderCount - 1) / 2);

            //Lay the thin box colliders along the side's arc
            for (int i = 0; i < colliderCount; i++)
            {
                // The box is created unparented, so the rotation given as local at creation is
                // applied in world space until it is parented.
                Transform linearBoxCollider = CreateCylinderBoxCollider(side.name + "_" + sideIndex, size, center, currentRotationZ).transform;
                // Applied before parenting so the reciprocal scale is kept unchanged by the
                // local-space parenting below.
                linearBoxCollider.localScale = scaleRatio;
                // Passing false keeps the local rotation and scale, so each box's angle is
                // measured from the side's own rotation, and the side's stretch is undone by the
                // reciprocal scale.
                linearBoxCollider.SetParent(side.transform, false);

                currentRotationZ += rotationStep;
                sideIndex++;
            }
        }

        /// <summary>
        /// Creates a new root GameObject with a trigger BoxCollider of the given size and centre,
        /// rotated about Z. The centre is offset from the object's origin, so the rotation swings
        /// the box around the arc.
        /// </summary>
        private BoxCollider CreateCylinderBoxCollider(string sideName, Vector3 size, Vector3 center, float rotationZ)
        {
            BoxCollider boxCollider = new GameObject(sideName).AddComponent<BoxCollider>();
            boxCollider.size = size;
            boxCollider.center = center;
            // Because the centre lies at a radius from the pivot, turning about Z moves the box
            // along the circle instead of spinning it in place.
            boxCollider.transform.localRotation = Quaternion.Euler(0f, 0f, rotationZ);
            boxCollider.isTrigger = true;

            return boxCollider;
        }

        /// <summary>
        /// Builds six sphere sections from two prefabs, all centred at the origin and scaled 2
        /// beyond the dimensions. They are told apart only by rotation, and each gets a convex
        /// trigger MeshCollider and the shared invisible material.
        /// </summary>
        private SideComponents GenerateSphereSides(Transform parent, Vector3 geomDimensions)
        {
            SideComponents sides = new SideComponents();

            Material wallMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            Color wallColor = new Color(1f, 1f, 1f, 0f);
            wallMat.SetColor("_Color", wallColor);

            sides.SideMaterial = wallMat;

            Material flashMat = new Material((Material)Resources.Load("Materials/Sides", typeof(Material)));
            Color flashColor = new Color(0f, 0.95f, 1f, 0.40f);
            flashMat.SetColor("_Color", flashColor);

            sides.SideFlashMaterial = flashMat;

            // Adding 2 to each axis gives 1 of clearance on each side, as with the cube walls.
            Vector3 gravityDimension = new Vector3(geomDimensions.x + 2, geomDimensions.y + 2, geomDimensions.z + 2);

            GameObject go_front = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_End", typeof(GameObject)));
            go_front.name = "Front";
            go_front.transform.position = new Vector3(0, 0, 0);
            go_front.transform.localScale = gravityDimension;
            // Front and Back share the end prefab: Front is turned 180 about Y, which faces it
            // toward -Z, and Back is left unrotated.
            go_front.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            go_front.transform.parent = parent;

            MeshCollider mesh_front = go_front.AddComponent(typeof(MeshCollider)) as MeshCollider;
            // Unity lets a MeshCollider act as a trigger only when it is convex, so convex is set
            // before isTrigger.
            mesh_front.convex = true;
            mesh_front.isTrigger = true;

            sides.FrontRenderer = go_front.GetComponent<Renderer>();
            sides.FrontRenderer.material = wallMat;

            GameObject go_back = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_End", typeof(GameObject)));
            go_back.name = "Back";
            go_back.transform.position = new Vector3(0, 0, 0);
            go_back.transform.localScale = gravityDimension;
            go_back.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            go_back.transform.parent = parent;

            MeshCollider mesh_back = go_back.AddComponent(typeof(MeshCollider)) as MeshCollider;
            mesh_back.convex = true;
            mesh_back.isTrigger = true;

            sides.BackRenderer = go_back.GetComponent<Renderer>();
            sides.BackRenderer.material = wallMat;

            GameObject go_left = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_Side", typeof(GameObject)));
            go_left.name = "Left";
            go_left.transform.position = new Vector3(0, 0, 0);
            go_left.transform.localScale = gravityDimension;
            // The four side pieces share one prefab and are placed by Z rotation: Left 180, Right
            // 0, Top 90 and Bottom 270. This is the reverse of the cylinder's convention.
            go_left.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
            go_left.transform.parent = parent;

            MeshCollider mesh_left = go_left.AddComponent(typeof(MeshCollider)) as MeshCollider;
            mesh_left.convex = true;
            mesh_left.isTrigger = true;

            sides.LeftRenderer = go_left.GetComponent<Renderer>();
            sides.LeftRenderer.material = wallMat;

            GameObject go_right = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_Side", typeof(GameObject)));
            go_right.name = "Right";
            go_right.transform.position = new Vector3(0, 0, 0);
            go_right.transform.localScale = gravityDimension;
            go_right.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            go_right.transform.parent = parent;

            MeshCollider mesh_right = go_right.AddComponent(typeof(MeshCollider)) as MeshCollider;
            mesh_right.convex = true;
            mesh_right.isTrigger = true;

            sides.RightRenderer = go_right.GetComponent<Renderer>();
            sides.RightRenderer.material = wallMat;

            GameObject go_top = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_Side", typeof(GameObject)));
            go_top.name = "Top";
            go_top.transform.position = new Vector3(0, 0, 0);
            go_top.transform.localScale = gravityDimension;
            go_top.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
            go_top.transform.parent = parent;

            MeshCollider mesh_top = go_top.AddComponent(typeof(MeshCollider)) as MeshCollider;
            mesh_top.convex = true;
            mesh_top.isTrigger = true;

            sides.TopRenderer = go_top.GetComponent<Renderer>();
            sides.TopRenderer.material = wallMat;

            GameObject go_bottom = (GameObject)Object.Instantiate(Resources.Load("Mazes/Spheres/Colliders/sph_Side", typeof(GameObject)));
            go_bottom.name = "Bottom";
            go_bottom.transform.position = new Vector3(0, 0, 0);
            go_bottom.transform.localScale = gravityDimension;
            go_bottom.transform.rotation = Quaternion.Euler(0f, 0f, 270f);
            go_bottom.transform.parent = parent;

            MeshCollider mesh_bottom = go_bottom.AddComponent(typeof(MeshCollider)) as MeshCollider;
            mesh_bottom.convex = true;
            mesh_bottom.isTrigger = true;

            sides.BottomRenderer = go_bottom.GetComponent<Renderer>();
            sides.BottomRenderer.material = wallMat;

            return sides;
        }

        #endregion
    }

    #endregion
}
