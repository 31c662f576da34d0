/*
 * Stateless class whose constructor, static method and two static flags each throw
 * Runtime.Exception with ErrorStatus.NotImplementedYet, so any use fails with that exception.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;


namespace Solvania.Renvevel.EditorInput
{
    /// <exclude />
    public sealed class EditorVisualStyle
    {
        /// <summary>
        /// Because the constructor throws, no instance can ever be created.
        /// </summary>
        public EditorVisualStyle()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        static public void setCvpVS2d()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <exclude />
        static public bool IsVS3dType
        {
            // U1 marshals the bool as a single byte across the native boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <exclude />
        static public bool IsVS2dType
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
