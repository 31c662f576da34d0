// Stand-in for the native CAD program (the host): its namespaces, status codes and the enums the
// program's glue passes through or casts by number, and the extraction-argument structs. Values
// are the stand-in's own; the program's managed enums that are cast from these use the same
// numbers.

namespace Gcad
{
    /// <summary>Native error status.</summary>
    internal enum ErrorStatus
    {
        eOk = 0,
        eNotApplicable = 3,
        eKeyNotFound = 5,
        eDuplicateKey = 6,
    }

    /// <summary>Native prompt return codes.</summary>
    internal enum PromptStatus
    {
        None = 5000,
        OK = 5100,
        Error = -5001,
        Cancel = -5002,
        Keyword = -5005,
    }

    namespace Cmds
    {
        /// <summary>A native transform as the command layer passes it.</summary>
        internal unsafe struct ng
        {
            public fixed double entry[16];
        }
    }

    namespace Runtime.Interop.Services
    {
    }
}

namespace DbMgd
{
}

namespace GcDb
{
    internal enum OpenMode
    {
    }

    /// <summary>Object-snap mode bits.</summary>
    [System.Flags]
    internal enum OsnapMask
    {
    }

    internal enum Planarity
    {
    }
}

namespace GcAp
{
    internal enum DocLockMode
    {
    }
}

namespace GcRx
{
    internal enum AppRetCode
    {
        kRetOK = 0,
    }

    internal enum AppMsgCode
    {
    }
}

namespace GcGi
{
    /// <summary>The native context menu of a command.</summary>
    public struct GcEdUIContext
    {
    }
}

namespace GcDwgExtractor
{
    /// <summary>The host's data for the start of an extraction.</summary>
    public struct BeginExtractionEventArgs
    {
    }

    /// <summary>The host's data for the end of an extraction.</summary>
    public struct EndExtractionEventArgs
    {
    }
}
