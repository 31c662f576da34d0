// Stand-in for the sibling managed graphics-interface API (not part of this program): the base
// types that the program's transients and jigs derive from or draw through.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.GraphicsInterface
{
    /// <summary>Something that can draw itself.</summary>
    public abstract class Drawable : RXObject
    {
        protected Drawable()
        {
        }

        public virtual DatabaseServices.ObjectId Id => DatabaseServices.ObjectId.Null;

        public virtual bool IsPersistent => false;

        protected internal abstract int SubSetAttributes(DrawableTraits traits);

        protected internal abstract bool SubWorldDraw(WorldDraw wd);

        protected internal abstract void SubViewportDraw(ViewportDraw vd);

        protected internal virtual int SubViewportDrawLogicalFlags(ViewportDraw vd) => 0;
    }

    /// <summary>The traits (colour, layer, ...) a drawable sets before it draws.</summary>
    public abstract class DrawableTraits : RXObject
    {
    }

    /// <summary>The drawing context shared by world and viewport drawing.</summary>
    public abstract class CommonDraw : RXObject
    {
        protected internal CommonDraw(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>Viewport-independent drawing.</summary>
    public class WorldDraw : CommonDraw
    {
        protected internal WorldDraw(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>Drawing for one viewport.</summary>
    public class ViewportDraw : CommonDraw
    {
        protected internal ViewportDraw(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    /// <summary>A 32-bit BGRA image.</summary>
    public sealed class ImageBGRA32
    {
    }
}
