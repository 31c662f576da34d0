/*
 * Immutable event data that pairs a Database with a file name. Only code in this assembly can
 * create it, and both values are read back unchanged.
 */
using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class DrawingOpenEventArgs : EventArgs
    {
        private string m_FileName;
        private Database m_DataBase;

        internal DrawingOpenEventArgs(Database dtbase, string strName)
        {
            m_FileName = strName;
            m_DataBase = dtbase;
        }

        public Database Database => m_DataBase;

        public string FileName => m_FileName;
    }
}
