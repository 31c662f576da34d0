using System.Runtime.InteropServices;
using DbMgd;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput;

/// <summary>
/// Class Jig.
/// </summary>
[Wrapper("AcEdJig")]
public abstract class Jig
{
    /// <summary>
    /// The mp impl
    /// </summary>
    private unsafe GcEdJig* mpImpl;
    /// <summary>
    /// The m prompt
    /// </summary>
    private JigPrompts mPrompt;

    /// <summary>
    /// Samplers the specified prompts.
    /// </summary>
    /// <param name="prompts">The prompts.</param>
    /// <returns>SamplerStatus.</returns>
    protected internal abstract SamplerStatus Sampler(JigPrompts prompts);

    /// <summary>
    /// Creates the imp jig.
    /// </summary>
    /// <returns>GcMgJig *.</returns>
    internal virtual unsafe GcMgJig* CreateImpJig()
    {
        // The base jig supplies no native object. Derived jigs override this method to create
        // their native counterpart.
        return default;
    }

    /// <summary>
    /// Gets the dynamic dimension data.
    /// </summary>
    /// <param name="dimScale">The dim scale.</param>
    /// <returns>DynamicDimensionData.</returns>
    protected internal virtual DynamicDimensionDataCollection GetDynamicDimensionData(
        double dimScale)
    {
        // Null means the jig supplies no dynamic dimensions. Override this method to supply them.
        return null;
    }

    /// <summary>
    /// Handles the <see cref="E:DimensionValueChanged" /> event.
    /// </summary>
    /// <param name="e">The <see cref="DynamicDimensionChangedEventArgs"/> instance containing the event data.</param>
    protected internal virtual void OnDimensionValueChanged(DynamicDimensionChangedEventArgs e) { }

    /// <summary>
    /// Gets the imp obj.
    /// </summary>
    /// <returns>GcMgJig *.</returns>
    internal unsafe GcEdJig* GetImpObj()
    {
        // This can be null when the derived type does not create a native jig.
        return mpImpl;
    }

    /// <summary>
    /// Gets the prompts.
    /// </summary>
    /// <value>The prompts.</value>
    internal JigPrompts Prompts
    {
        get
        {
            return mPrompt;
        }
    }

    /// <summary>
    /// The entity of an entity jig, stored before the native jig is made from it.
    /// </summary>
    private protected readonly Entity mJigEntity;

    /// <summary>
    /// Initializes a new instance of the <see cref="Jig"/> class.
    /// </summary>
    internal unsafe Jig(Entity jigEntity = null)
    {
        // This virtual call runs before any derived constructor body, so what the native jig
        // needs comes in through this constructor.
        mJigEntity = jigEntity;
        mpImpl = (GcEdJig*)CreateImpJig();
        // The prompts object is created after the native jig and holds a back-reference to this
        // jig.
        mPrompt = new(this);
    }
}
/// <summary>
/// Class DrawJig.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.Jig" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.Jig" />
public abstract class DrawJig : Jig
{
    /// <summary>
    /// Creates the graphics.
    /// </summary>
    /// <returns>Draw.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    protected internal abstract bool WorldDraw(WorldDraw draw);

    /// <summary>
    /// Initializes a new instance of the <see cref="DrawJig" /> class.
    /// </summary>
    protected internal DrawJig() { }


    /// <summary>
    /// Creates the graphics.
    /// </summary>
    /// <param name="draw">The draw.</param>
    protected internal virtual void ViewportDraw(ViewportDraw draw) { }


    /// <summary>
    /// Creates the imp jig.
    /// </summary>
    /// <returns>GcMgDrawJig *.</returns>
    internal unsafe override GcMgJig* CreateImpJig()
    {
        // This allocates 40 raw bytes for the native draw jig. The same size must be passed to
        // operator_delete on failure.
        GcMgDrawJig* obj = (GcMgDrawJig*)GcGe.operator_new(40);

        try
        {
            if (obj != default)
            {
                // The native object is built in place over the raw allocation and bound to this
                // managed jig.
                return (GcMgJig*)Module1.ConstructDrawJig(obj, this);
            }
            // If the allocation failed, null is returned instead of throwing. Jig then stores a
            // null native pointer.
            return default;
        }
        catch
        {
            // If construction fails, the raw block is released so it does not leak, and the
            // exception is then rethrown.
            GcGe.operator_delete(obj, 40);
            throw;
        }
    }
}
/// <summary>
/// Class EntityJig.
/// Implements the <see cref="Solvania.Renvevel.EditorInput.Jig" />
/// </summary>
/// <seealso cref="Solvania.Renvevel.EditorInput.Jig" />
public abstract class EntityJig : Jig
{
    /// <summary>
    /// The m entity
    /// </summary>
    private Entity mEntity;

    /// <summary>
    /// Updates this instance.
    /// </summary>
    /// <returns><c>true</c> if update, <c>false</c> otherwise.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    protected internal abstract bool Update();

    /// <summary>
    /// Initializes a new instance of the <see cref="EntityJig" /> class.
    /// </summary>
    /// <param name="entity">The entity.</param>
    protected internal EntityJig(Entity entity) : base(entity) { mEntity = entity; }

    #region "interop"
    /// <summary>
    /// Gets the entity.
    /// </summary>
    /// <value>The entity.</value>
    protected internal Entity Entity
    {
        get
        {
            // This returns the entity passed at construction. It can be null if the caller passed
            // null.
            return mEntity;
        }
    }

    /// <summary>
    /// Creates the imp jig.
    /// </summary>
    /// <returns>GcMgEntityJig *.</returns>
    internal unsafe override GcMgJig* CreateImpJig()
    {
        // The same 40-byte allocation pattern is used as in DrawJig. The delete size must match
        // this value.
        GcMgEntityJig* obj = (GcMgEntityJig*)GcGe.operator_new(40);

        try
        {
            if (obj != default)
            {
                // CreateImpJig runs from the base Jig constructor before the EntityJig constructor
                // body has assigned mEntity, so the entity comes from the base.
                return (GcMgJig*)Module1.ConstructEntityJig(obj, this, mJigEntity);
            }
            return default;
        }
        catch
        {
            // This releases the raw block when in-place construction throws, and then rethrows.
            GcGe.operator_delete(obj, 40);
            throw;
        }
    }

    #endregion "interop"
}
