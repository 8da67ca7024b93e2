// Stand-in for the Coin3D (Open Inventor) and SoWin types that the 3D engine uses; no renderer.
public struct SbVec2f { public float x, y; }

public struct SbVec3f { public float x, y, z; }

public struct SbColor { public float r, g, b; }

public struct SbBox3f { public SbVec3f min, max; }

public struct SbThread { }

public struct SoFieldData { }

public struct SoNodekitCatalog { }

public struct SoEngineOutputData { }

public struct SoSensor { }

public struct SoAction { }

/// <summary>
/// The gradient background: groundColor at the bottom of the view, skyColor at the top.
/// </summary>
public struct SoVRMLBackground { public SbColor groundColor, skyColor; }

public struct SoScale { public SbVec3f scaleFactor; }

public struct SoNodeKitListPart { }

public struct SoMFColor { }

public struct HWND__ { }

/// <summary>
/// An orientation as a unit axis and an angle in radians about it.
/// </summary>
public struct SbRotation { public float x, y, z, angle; }

/// <summary>
/// The camera of a viewer. position.z is the model depth at the centre of the view and height the
/// depth span that the view shows; orthographic is 1 for an orthographic camera, 0 for perspective.
/// </summary>
public struct SoCamera
{
    public SbVec3f position;
    public SbRotation orientation;
    public float height;
    public int orthographic;
}

/// <summary>
/// A SoWin examiner viewer: its camera, the saved home camera, its size in pixels, whether the
/// mouse navigates (viewing) or picks, and its stereo mode. Nothing is drawn.
/// </summary>
public struct SoWinViewer
{
    public SoCamera camera;
    public SoCamera home;
    public int width, height;
    public int viewing;

    public enum StereoType
    {
        STEREO_NONE,
        STEREO_ANAGLYPH,
        STEREO_QUADBUFFER,
        STEREO_INTERLEAVED_ROWS,
        STEREO_INTERLEAVED_COLUMNS
    }

    private StereoType stereoType;

    public StereoType getStereoType()
    {
        return stereoType;
    }

    public void setStereoType(StereoType type)
    {
        stereoType = type;
    }
}

public struct SbMutex { public long handle; }

public struct SoNode { }

public struct SoShapeKit { }
