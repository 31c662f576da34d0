/*
 * Defines two managed data holders with no native backing. DwfNode pairs an integer id with a
 * name. EPlotPropertyBag groups an id, a namespace URL and location, a list of reference strings
 * and a property collection. All state sits in private fields behind plain properties, and no
 * validation is applied anywhere.
 */
using System;
using System.Collections.Specialized;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Publishing
{
  public sealed class DwfNode
  {
    private Int32 m_nodeId;
    private string m_nodeName;

    /// <summary>
    /// The default node has id 0 and a null name, so code that reads NodeName must allow for null.
    /// </summary>
    public DwfNode( )
    {
      m_nodeId = 0;
      m_nodeName = null;
    }
    
    public DwfNode(Int32 nodeId, string nodeName)
    {
      m_nodeId = nodeId;
      m_nodeName = nodeName;
    }
    
    public string NodeName
    {
      get
      {
        return m_nodeName;
      }
      set
      {
        m_nodeName = value;
      }
    }

    public Int32 NodeId
    {
      get
      {
        return m_nodeId;
      }
      set
      { 
        
      }
    }
  }
    
  /// <summary>
  /// Setters store whatever they are given, including null, without any checks.
  /// </summary>
  public sealed class EPlotPropertyBag
  {
    private string m_id;
    private string m_namespaceUrl;
    private string m_namespaceLocation;
    /// <summary>
    /// References start null in both constructors, so readers must handle null; properties start
    /// as an empty collection.
    /// </summary>
    private StringCollection m_references;
    private EPlotPropertyCollection m_propertyCollection;

    public EPlotPropertyBag()
    {
      m_id = null;
      m_namespaceUrl = null;
      m_namespaceLocation = null;
      m_references = null;
      m_propertyCollection = new EPlotPropertyCollection();
      
    }
    
    /// <summary>
    /// Stores the three strings exactly as given; null or empty values are accepted.
    /// </summary>
    public EPlotPropertyBag(string id, string namespaceUrl, string namespaceLocation)
    {
      m_id = id;
      m_namespaceUrl = namespaceUrl;
      m_namespaceLocation = namespaceLocation;
      m_references = null;
      m_propertyCollection = new EPlotPropertyCollection();
    }
    
    /// <summary>
    /// Read-only; both constructors give the bag its own empty collection.
    /// </summary>
    public EPlotPropertyCollection Properties
    {
      get
      {
        return m_propertyCollection;
      }
    }
    
    /// <summary>
    /// The setter replaces the whole reference list, and setting null returns the bag to its
    /// starting state.
    /// </summary>
    public StringCollection References
    {
      get
      {
        return m_references;
      }
      set
      {
        m_references = value;
      }
    }
    
    public string NamespaceLocation
    {
      get
      {
        return m_namespaceLocation;
      }
      set
      {
        m_namespaceLocation = value;
      }
    }
    
    public string NamespaceUrl
    {
      get
      {
        return m_namespaceUrl;
      }
      set
      {
        m_namespaceUrl = value;
      }
    }

    public string Id
    {
      get
      {
        return m_id;
      }
      set
      {
        m_id = value;
      }
    }
  }
}
