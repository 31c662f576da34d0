/*
 * Bundles a callback, its user data and an optional execution result into one object that can be
 * passed around as a single value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using msclr.interop;

namespace Solvania.Renvevel.ApplicationServices
{
  internal class MyCallbackData
  {
    /// <summary>
    /// Typed as object so that either constructor's delegate type, Func&lt;object, Task&gt; or
    /// ExecuteInApplicationContextCallback, can be stored.
    /// </summary>
    public object m_callback;

    public object m_userData;

    public DocumentCollection.ExecutionResult m_result;

    public MyCallbackData(Func<object, Task> callback, object data, DocumentCollection.ExecutionResult res)
    {
      m_result = res;
      m_callback = callback;
      m_userData = data;
    }

    public MyCallbackData(ExecuteInApplicationContextCallback callback, object data)
    {
      // This overload takes no result, so m_result is null here.
      m_result = null;
      m_callback = callback;
      m_userData = data;
    }
  }
}
