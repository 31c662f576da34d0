/*
 * A value type exposing the read-only lock status and the user, computer and open-time strings set
 * by assembly-internal code.
 */
namespace Valrolio.Quavirel.ApplicationServices;

public struct WhoHasInfo
{
    internal bool m_isFileLocked;
    internal string m_userName;
    internal string m_computerName;
    internal string m_openTime;

    public string OpenTime => m_openTime;

    public string ComputerName => m_computerName;

    public string UserName => m_userName;

    public bool IsFileLocked => m_isFileLocked;

}
