using System;
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime; 
using Valrolio.Quavirel.DatabaseServices;
using System.Runtime.CompilerServices;
using Exception = Valrolio.Quavirel.Runtime.Exception;



namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// The constructor is private, so only this class can create instances, and LockFile, the only
    /// factory here, returns null.
    /// </summary>
    [WrapperAttribute("AcEdXrefFileLock")]
    public sealed class XrefFileLock : DisposableWrapper
	{
        private XrefFileLock()
		{
		}

		/// <summary>
		/// Nothing native is freed when this wrapper is disposed.
		/// </summary>
		protected sealed override void DeleteUnmanagedObject()
		{
		}
		
		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		public static XrefFileLock LockFile(ObjectId selectedBlockId)
		{
            // Callers must null-check the result before using any instance member.
            return null;
        }

		/// <summary>
		/// Both ReleaseFile overloads return without effect, and skipSaveback and reload are
		/// ignored.
		/// </summary>
		public void ReleaseFile([MarshalAs(UnmanagedType.U1)] bool skipSaveback, [MarshalAs(UnmanagedType.U1)] bool reload)
		{
        }

		public void ReleaseFile()
		{
        }

		/// <summary>
		/// Returns without effect, unlike the static ConsistencyCheck overload, which throws.
		/// </summary>
		public void ConsistencyCheck()
		{
        }
		
		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static ObjectIdCollection ConsistencyCheck(ObjectId selectedBlockId)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// All ReloadFile overloads, instance and static, return without effect. xldCtlType and
		/// blocks are ignored, so a null blocks does not throw.
		/// </summary>
		public void ReloadFile(int xldCtlType)
		{
        }
		
		public void ReloadFile()
		{
        }
		
		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		public static void ReloadFile(ObjectIdCollection blocks, int xldCtlType)
		{
        }
		
		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		public static void ReloadFile(ObjectIdCollection blocks)
		{
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static ObjectIdCollection ConsistencyCheckLocal(ObjectId selectedBlockId)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// This method is a static member of AcEdXrefFileLock class.
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public static int GetXloadCtlType(ObjectId selectedBlockId)
		{
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public ObjectIdCollection OutOfSyncBlockIds
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}

		/// <summary>
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <exception cref="Valrolio.Quavirel.Runtime.Exception">
		/// This exception is always thrown
		/// </exception>
		public int XloadCtlType
		{
			get
			{
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
		}
	}
}
