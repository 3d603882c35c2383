using System;
using System.Runtime.InteropServices;
using Guid = System.Guid;

namespace VR_Start
{
    /// <summary>
    /// Each count must equal the length of its array. The marshaller takes the pointer from the
    /// array and never checks the count, so a larger count makes native code read past the end.
    /// </summary>
    public struct INFO_QUEUE_FILTER_DESC
    {
        public int NumCategories;

        [MarshalAs(UnmanagedType.LPArray)]
        public INFO_QUEUE_MESSAGE_CATEGORY[] pCategoryList;

        public int NumSeverities;

        [MarshalAs(UnmanagedType.LPArray)]
        public INFO_QUEUE_MESSAGE_SEVERITY[] pSeverityList;

        public int NumIDs;

        [MarshalAs(UnmanagedType.LPArray)]
        public int[] pIDList;
    }

    public struct INFO_QUEUE_MESSAGE
    {
        public Guid Producer;
        public INFO_QUEUE_MESSAGE_CATEGORY Category;
        public INFO_QUEUE_MESSAGE_SEVERITY Severity;
        public int ID;
        /// <summary>
        /// LPStr marshals the text as ANSI. DescriptionByteLength is sized for the native string
        /// and may not match the managed string length.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string pDescription;
        /// <summary>
        /// Declared ulong, so the field is 8 bytes on both 32-bit and 64-bit processes. The layout
        /// only matches a native size field on 64-bit.
        /// </summary>
        public ulong DescriptionByteLength;
    }

    /// <summary>
    /// DXGI_FORMAT. Only the formats of the desktop surfaces are named.
    /// </summary>
    public enum FORMAT
    {
        UNKNOWN = 0,
        R8G8B8A8_UNORM = 28,
        B8G8R8A8_UNORM = 87
    }

    public enum INFO_QUEUE_MESSAGE_CATEGORY
    {
        UNKNOWN = 0,
        MISCELLANEOUS = 1,
        INITIALIZATION = 2,
        CLEANUP = 3,
        COMPILATION = 4,
        STATE_CREATION = 5,
        STATE_SETTING = 6,
        STATE_GETTING = 7,
        RESOURCE_MANIPULATION = 8,
        EXECUTION = 9,
        SHADER = 10
    }

    public enum INFO_QUEUE_MESSAGE_SEVERITY
    {
        CORRUPTION = 0,
        ERROR = 1,
        WARNING = 2,
        INFO = 3,
        MESSAGE = 4
    }

    [Flags]
    public enum MAP
    {
        READ = 0x1,
        WRITE = 0x2,
        DISCARD = 0x4
    }

    public struct MAPPED_RECT
    {
        public int Pitch;

        /// <summary>
        /// The native BYTE* to the surface bits; Pitch bytes a row.
        /// </summary>
        public IntPtr pBits;
    }

    public enum MEMORY_SEGMENT_GROUP
    {
        LOCAL = 0,

        NON_LOCAL = 1
    }

    public struct MODE_DESC
    {
        public uint Width;

        public uint Height;

        public RATIONAL RefreshRate;

        public FORMAT Format;

        public MODE_SCANLINE_ORDER ScanlineOrdering;

        public MODE_SCALING Scaling;
    }

    public enum MODE_ROTATION
    {
        UNSPECIFIED = 0,
        IDENTITY = 1,
        ROTATE90 = 2,
        ROTATE180 = 3,
        ROTATE270 = 4
    }

    public enum MODE_SCALING
    {
        UNSPECIFIED = 0,
        CENTERED = 1,
        STRETCHED = 2
    }

    public enum MODE_SCANLINE_ORDER
    {
        UNSPECIFIED = 0,
        PROGRESSIVE = 1,
        UPPER_FIELD_FIRST = 2,
        LOWER_FIELD_FIRST = 3
    }

    [Flags]
    public enum MULTIPLANE_OVERLAY_YCbCr_FLAGS
    {
        NOMINAL_RANGE = 0x1,
        BT709 = 0x2,
        xvYCC = 0x4
    }

    [Flags]
    public enum MWA
    {
        DEFAULT = 0,
        NO_WINDOW_CHANGES = 1,
        NO_ALT_ENTER = 2,
        NO_PRINT_SCREEN = 4,
        /// <summary>
        /// VALID is the OR of the three option bits (1 | 2 | 4 = 7). Any bit outside it is not a
        /// known option.
        /// </summary>
        VALID = 7
    }

    public enum OFFER_RESOURCE_PRIORITY
    {
        LOW = 1,
        NORMAL = 2,
        HIGH = 3
    }

    public struct OUTDUPL_DESC
    {
        public MODE_DESC ModeDesc;

        public MODE_ROTATION Rotation;

        /// <summary>
        /// Marshalled as a 4-byte BOOL, so the struct size and field offsets match the native
        /// layout.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool DesktopImageInSystemMemory;
    }

    public struct OUTDUPL_MOVE_RECT
    {
        public POINT SourcePoint;

        public RECT DestinationRect;
    }

    public struct OUTDUPL_POINTER_POSITION
    {
        public POINT Position;

        [MarshalAs(UnmanagedType.Bool)]
        public bool Visible;
    }

    public struct OUTDUPL_POINTER_SHAPE_INFO
    {
        /// <summary>
        /// Holds an OUTDUPL_POINTER_SHAPE_TYPE value, stored as uint.
        /// </summary>
        public uint Type;

        public uint Width;

        public uint Height;

        /// <summary>
        /// Bytes per row of the shape buffer. It can be larger than Width times bytes per pixel.
        /// </summary>
        public uint Pitch;

        public POINT HotSpot;
    }

    public enum OUTDUPL_POINTER_SHAPE_TYPE
    {
        MONOCHROME = 0x1,
        COLOR = 0x2,
        MASKED_COLOR = 0x4
    }

    public enum OVERLAY_COLOR_SPACE_SUPPORT_FLAG
    {
        PRESENT = 0x1
    }

    [Flags]
    public enum OVERLAY_SUPPORT_FLAG
    {
        DIRECT = 0x1,
        SCALING = 0x2
    }

    public struct POINT
    {
        public int x;

        public int y;
    }

    [Flags]
    public enum PRESENT
    {
        DEFAULT = 0,
        TEST = 0x1,
        DO_NOT_SEQUENCE = 0x2,
        RESTART = 0x4,
        DO_NOT_WAIT = 0x8,
        RESTRICT_TO_OUTPUT = 0x40,
        STEREO_PREFER_RIGHT = 0x10,
        STEREO_TEMPORARY_MONO = 0x20,
        USE_DURATION = 0x100,
        ALLOW_TEARING = 0x200
    }

    public struct PRESENT_PARAMETERS
    {
        /// <summary>
        /// Counts the entries in pDirtyRects. Zero with a null array means the whole surface is
        /// treated as changed.
        /// </summary>
        public uint DirtyRectsCount;

        [MarshalAs(UnmanagedType.LPArray)]
        public RECT[] pDirtyRects;

        /// <summary>
        /// Declared as arrays, but each of these fields stands for a single item.
        /// </summary>
        [MarshalAs(UnmanagedType.LPArray)]
        public RECT[] pScrollRect;

        [MarshalAs(UnmanagedType.LPArray)]
        public POINT[] pScrollOffset;
    }

    public struct QUERY_VIDEO_MEMORY_INFO
    {
        public ulong Budget;

        public ulong CurrentUsage;

        public ulong AvailableForReservation;

        public ulong CurrentReservation;
    }

    public struct RATIONAL
    {
        public uint Numerator;

        public uint Denominator;
    }

    public struct RECT
    {
        public int left;

        public int top;

        public int right;

        public int bottom;
    }

    public enum RESIDENCY
    {
        FULLY_RESIDENT = 1,

        RESIDENT_IN_SHARED_MEMORY = 2,

        EVICTED_TO_DISK = 3
    }

    public enum RESOURCE_PRIORITY
    {
        /// <summary>
        /// Priorities are 32-bit unsigned values stored in an int enum, so values from 0x80000000
        /// up appear negative. Comparing two of them as ints puts HIGH and MAXIMUM below MINIMUM.
        /// </summary>
        MINIMUM = 671088640, // 0x28000000

        LOW = 1342177280, // 0x50000000

        NORMAL = 2013265920, // 0x78000000

        HIGH = -1610612736, // 0xa0000000

        MAXIMUM = -939524096 // 0xc8000000
    }

    public struct RGB
    {
        /// <summary>
        /// Red
        /// </summary>
        public float Red;

        /// <summary>
        /// Green
        /// </summary>
        public float Green;

        /// <summary>
        /// Blue
        /// </summary>
        public float Blue;
    }

    public struct SAMPLE_DESC
    {
        public uint Count;

        public uint Quality;
    }

    /// <summary>
    /// Specifies a handle to an arbitrary resource.
    /// </summary>
    public struct SHARED_RESOURCE
    {
        /// <summary>
        /// The actual handle.
        /// </summary>
        public IntPtr Handle;
    }

    /// <summary>
    /// Options for handle permissions.
    /// </summary>
    [Flags]
    public enum SHARED_RESOURCE_FLAG
    {
        /// <summary>
        /// Written as a negative int because 0x80000000 does not fit a signed int enum; it is the
        /// top bit, so it can still be OR-ed with WRITE.
        /// </summary>
        READ = -2147483648, // 0x80000000

        WRITE = 0x1
    }

    public struct SURFACE_DESC
    {
        /// <summary>
        /// Width of the surface.
        /// </summary>
        public uint Width;

        /// <summary>
        /// Height of the surface.
        /// </summary>
        public uint Height;

        /// <summary>
        /// <see cref="VR_Start.FORMAT"/> of the surface format.
        /// </summary>
        public FORMAT Format;

        /// <summary>
        /// <see cref="VR_Start.SAMPLE_DESC"/> of the sample description.
        /// </summary>
        public SAMPLE_DESC SampleDesc;
    }

    [Flags]
    public enum SWAP_CHAIN_COLOR_SPACE_SUPPORT_FLAG
    {
        PRESENT = 0x1,

        OVERLAY_PRESENT = 0x2
    }

    /// <summary>
    /// Options for swap-chain behavior.
    /// </summary>
    public enum SWAP_CHAIN_FLAG
    {
        NONE = 0,

        NONPREROTATED = 1,

        ALLOW_MODE_SWITCH = 2,

        GDI_COMPATIBLE = 4
    }

    public enum SWAP_EFFECT
    {
        /// <summary>
        /// Use DXGI_SWAP_EFFECT_DISCARD to tell the swap chain to discard the previous contents of the back buffer after presenting.
        /// </summary>
        DISCARD = 0,

        /// <summary>
        /// Use DXGI_SWAP_EFFECT_SEQUENTIAL to tell the swap chain to keep the previous contents of the back buffer after presenting.
        /// </summary>
        SEQUENTIAL = 1,

        /// <summary>
        /// No member has the value 2, so casting 2 to this enum yields an unnamed value.
        /// </summary>
        FLIP_SEQUENTIAL = 3,

        /// <summary>
        /// Use this value to specify the flip model and to specify that DXGI discard the contents of the back buffer after you call IDXGISwapChain1::Present1.
        /// </summary>
        FLIP_DISCARD = 4
    }

    [Flags]
    public enum USAGE
    {
        /// <summary>
        /// The bits start at 0x10. The lower bits are not named here.
        /// </summary>
        SHADER_INPUT = 0x10,

        RENDER_TARGET_OUTPUT = 0x20,

        BACK_BUFFER = 0x40,

        SHARED = 0x80,

        READ_ONLY = 0x100,

        DISCARD_ON_PRESENT = 0x200,

        UNORDERED_ACCESS = 0x400
    }
}
