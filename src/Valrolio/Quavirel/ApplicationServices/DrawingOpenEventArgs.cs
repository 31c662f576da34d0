using System;
using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.DatabaseServices;

namespace Valrolio.Quavirel.ApplicationServices
{
    /// <summary>
    /// This class represents an argument which must be passed to any event handler that wishes to receive
    /// notification of the event DrawingOpen.
    /// </summary>
    public sealed class DrawingOpenEventArgs : EventArgs
    {
        /// <summary>
        /// Warning: This function is for internal use only
        /// </summary>
        /// <param name="dtbase"></param>
        /// <param name="strName"></param>
        internal DrawingOpenEventArgs(Database dtbase, string strName)
        {
            // The constructor takes the database first and the name second. Both are stored as
            // given and either may be null.
            m_FileName = strName;
            m_DataBase = dtbase;
        }

        /// <summary>
        /// This property represents the database associated with the document that is being opened
        /// </summary>
        /// return the AutoCAD MEP Database Class
        public Database Database
        {
            // Returns the database passed at construction. There is no setter, so handlers cannot
            // replace it.
            get
            {
                return m_DataBase;
            }
        }
        
        /// <summary>
        /// This property represents the name of the file being opened
        ///  Opening a drawing always generates this event, even if the drawing was
        ///  loaded with the extension dictionary locked. So you can't use the file name as
        ///  an indication of whether the extension dictionary was loaded.
        /// </summary>
        public string FileName
        {
            get
            {
                // Always the name passed to the constructor, even when the database carries more
                // detail.
                return m_FileName;
            }
        }

        private string m_FileName;
        private Database m_DataBase;
    }
}
