using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;

/// <summary>
/// The native half of a managed jig: the host's jig, whose virtual functions lead to the managed
/// jig the bridge holds. A drag sample's SamplerStatus becomes the host's drag status.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcMgJig
{
    public GcEdJig m_base;
    public JigHandle m_jig;

    internal static Jig Jig(GcEdJig* self) => Module1.GetJigFromHandle(&((GcMgJig*)self)->m_jig);

    internal abstract class Overrides : GcEdJigVtbl
    {
        public override GcEdJig.DragStatus sampler(GcEdJig* self)
        {
            Jig jig = Jig(self);
            switch (jig.Sampler(jig.Prompts))
            {
                case SamplerStatus.OK:
                    return GcEdJig.DragStatus.kNormal;
                case SamplerStatus.NoChange:
                    return GcEdJig.DragStatus.kNoChange;
                default:
                    return GcEdJig.DragStatus.kCancel;
            }
        }
    }
}

/// <summary>The native half of a DrawJig: the host has it draw itself.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcMgDrawJig
{
    public GcMgJig m_base;
    public DrawJigHandle m_drawJig;

    internal sealed class Overrides : GcMgJig.Overrides
    {
        public override bool worldDraw(GcEdJig* self, GcGiWorldDraw* draw)
        {
            return Module1.GetDrawJig(&((GcMgDrawJig*)self)->m_drawJig).WorldDraw((Solvania.Renvevel.GraphicsInterface.WorldDraw)Solvania.Renvevel.Runtime.RXObject.Create((System.IntPtr)draw, false));
        }
    }
}

/// <summary>The native half of an EntityJig: it holds the entity the host shows.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcMgEntityJig
{
    public GcMgJig m_base;
    public EntityHandle m_entity;

    internal sealed class Overrides : GcMgJig.Overrides
    {
        public override bool update(GcEdJig* self) => ((EntityJig)GcMgJig.Jig(self)).Update();

        public override GcDbEntity* entity(GcEdJig* self)
        {
            Entity entity = Module1.GetEntityFromHandle(&((GcMgEntityJig*)self)->m_entity);
            return entity == null ? null : (GcDbEntity*)entity.UnmanagedObject;
        }
    }
}

internal partial class Module1
{
    /// <summary>Builds the native half of a DrawJig in place over obj.</summary>
    internal static unsafe GcMgDrawJig* ConstructDrawJig(GcMgDrawJig* obj, DrawJig drawJig)
    {
        GcRxObject.Construct(&obj->m_base.m_base.m_header, new GcMgDrawJig.Overrides());
        SetJigHandle(&obj->m_base.m_jig, drawJig);
        SetDrawJigHandle(&obj->m_drawJig, drawJig);
        return obj;
    }

    /// <summary>Builds the native half of an EntityJig in place over obj, holding its entity.</summary>
    internal static unsafe GcMgEntityJig* ConstructEntityJig(GcMgEntityJig* obj, EntityJig entityJig, Entity entity)
    {
        GcRxObject.Construct(&obj->m_base.m_base.m_header, new GcMgEntityJig.Overrides());
        SetJigHandle(&obj->m_base.m_jig, entityJig);
        SetEntityHandle(&obj->m_entity, entity);
        return obj;
    }
}
