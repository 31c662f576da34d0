/*
 * Converts between native Gcad prompt and geometry types and the managed EditorInput and Geometry
 * types. Status translation maps each of the five known Gcad.PromptStatus values to its managed
 * PromptStatus and folds any other value into Other. The raw int path casts first so both paths
 * share that one mapping. The matrix helpers walk the 16 entries in row-major order, reading each
 * element through Module1.fpr or writing it through the pointer that Module1.jef returns.
 */
using Gcad;


namespace Valrolio.Quavirel.EditorInput
{
    #region EditorUtilities

    /// <summary>
    /// Helper methods often used by mulitple classes in this namespace.
    /// </summary>
    ///  
    internal class EditorUtilities
    {

        #region Methods

        /// <summary>
        /// The nested checks act as a lookup: eNormal gives OK, eNone gives None, eError gives
        /// Error, eCancel gives Cancel and eKeyword gives Keyword. Any value outside these five,
        /// including an undefined enum value, gives Other.
        /// </summary>
        public static 
        PromptStatus translateGrxPromptStatus(Gcad.PromptStatus @in)
        {
            PromptStatus promptStatus;
            if (@in != Gcad.PromptStatus.eKeyword)
            {
                if (@in != Gcad.PromptStatus.eCancel)
                {
                    if (@in != Gcad.PromptStatus.eError)
                    {
                        if (@in != Gcad.PromptStatus.eNone)
                        {
                            if (@in != Gcad.PromptStatus.eNormal)
                            {
                                promptStatus = PromptStatus.Other;
                            }
                            else
                            {
                                promptStatus = PromptStatus.OK;
                            }
                        }
                        else
                        {
                            promptStatus = PromptStatus.None;
                        }
                    }
                    else
                    {
                        promptStatus = PromptStatus.Error;
                    }
                }
                else
                {
                    promptStatus = PromptStatus.Cancel;
                }
            }
            else
            {
                promptStatus = PromptStatus.Keyword;
            }
            return promptStatus;
        }

        /// <summary>
        /// The int is cast without a range check, so a code that matches none of the five statuses
        /// comes back as Other rather than throwing.
        /// </summary>
        public static PromptStatus translateReturnCode(int @in)
        {
            return (translateGrxPromptStatus((Gcad.PromptStatus)@in));
        }

        /// <summary>
        /// The mat pointer must be valid for the whole read. Entry (row, column) lands at index row
        /// * 4 + column; for example, row 2, column 3 goes to index 11.
        /// </summary>
        public unsafe static Valrolio.Quavirel.Geometry.Matrix3d GeMatrixToMgd(
          GcGeMatrix3d* mat)
        {
            double[] quavirelMatrix = new double[16];
            int rowStart = 0;
            for (int row = 0; row < 4; ++row)
            {
                for (int column = 0; column < 4; ++column)
                    quavirelMatrix[rowStart + column] = Module1.fpr(mat, (uint)row, (uint)column);
                // rowStart is the start of the current group of four, always row * 4.
                rowStart += 4;
            }
            return new Valrolio.Quavirel.Geometry.Matrix3d(quavirelMatrix);
        }

        /// <summary>
        /// This reverses GeMatrixToMgd with the same index rule. It reads indexes 0 to 15, so a
        /// ToArray result shorter than 16 would throw IndexOutOfRangeException.
        /// </summary>
        public unsafe static void MgdToGeMatrix(
          Valrolio.Quavirel.Geometry.Matrix3d mat,
          GcGeMatrix3d* @out)
        {
            double[] quavirelMatrix = mat.ToArray();
            int rowStart = 0;
            for (int row = 0; row < 4; ++row)
            {
                for (int column = 0; column < 4; ++column)
                    *Module1.jef(@out, (uint)row, (uint)column) = quavirelMatrix[rowStart + column];
                rowStart += 4;
            }
        }

        /// <summary>
        /// The marshaled IntPtr is reinterpreted as a resbuf pointer. An empty or null array gets
        /// whatever pointer the Marshaler returns.
        /// </summary>
        public unsafe static resbuf* TypedValuesToGdsResbuf(
          Valrolio.Quavirel.DatabaseServices.TypedValue[] arr)
        {
            return (resbuf*)Valrolio.Quavirel.Runtime.Marshaler.TypedValuesToResbuf(arr).ToPointer();
        }






        #endregion



    }

    #endregion


}
