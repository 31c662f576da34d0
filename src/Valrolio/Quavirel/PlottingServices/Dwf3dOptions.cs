/*
 * Holds the DsdData it is built from. The internal constructor rejects null, so the stored
 * reference is always non-null.
 */
using System.Runtime.CompilerServices;
using Valrolio.Quavirel.Runtime;

namespace Valrolio.Quavirel.PlottingServices;

[Wrapper("AcPublish3DDwfOptions")]
public class Dwf3dOptions
{
    private DsdData m_dsdData;

    internal Dwf3dOptions(DsdData value)
    {
        if (value == null)
        {
            throw new global::System.ArgumentNullException();
        }
        m_dsdData = value;
    }
}
