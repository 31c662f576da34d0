/*
 * Checks how the graphics wrappers Manager, GsModule and ImpModule attach to native objects built
 * on the stack. Manager keeps one reactor whose m_events bit mask tracks which events have
 * handlers. The reactor is registered with the first handler and unregistered with the last. Host
 * notifications then arrive with the right view, module, flags and sender. The file also covers
 * the reference count given back by ReleaseGraphicsKernel and the single shared module object made
 * by gcrxCreateModuleObject.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.GraphicsSystem;
using Xunit;

namespace Solvania.Renvevel.Tests
{
    public class GraphicsTests
    {
        [Fact]
        public unsafe void EachEventTurnsItsBitOnAtTheFirstHandlerAndOffAtTheLast()
        {
            var native = new GcGsManager();
            var manager = new Manager((IntPtr)(&native));
            ViewWasCreatedEventHandler created = (s, e) => { };
            ViewWasUpdatedEventHandler updated = (s, e) => { }, updatedToo = (s, e) => { };

            manager.ViewWasCreated += created;
            Assert.Equal(1, GcGsManager.s_reactors.Count);
            manager.ViewWasUpdated += updated;
            manager.ViewWasUpdated += updatedToo;
            // ViewWasCreated sets bit 1 and ViewWasUpdated sets bit 32. A second handler on the
            // same event leaves the mask unchanged, and the bit is cleared only when its last
            // handler goes.
            Assert.Equal(1 | 32, manager.m_gsReactor->m_events);
            manager.ViewWasUpdated -= updated;
            Assert.Equal(1 | 32, manager.m_gsReactor->m_events);
            manager.ViewWasUpdated -= updatedToo;
            Assert.Equal(1, manager.m_gsReactor->m_events);
            manager.ViewWasCreated -= created;
            // Removing the last handler of every event unregisters the reactor, and adding one
            // again registers a new one.
            Assert.Equal(0, GcGsManager.s_reactors.Count);
            manager.ViewWasCreated += created;
            Assert.Equal(1, GcGsManager.s_reactors.Count);
            manager.ViewWasCreated -= created;
            Assert.Equal(0, GcGsManager.s_reactors.Count);

            var module = new GcGsModule();
            var gsModule = new GsModule((IntPtr)(&module), false);
            GsToBeUnloadedEventHandler unloading = (s, e) => { };
            gsModule.GsToBeUnloaded += unloading;
            // GsModule reactors are counted per native module through Reactors(&module), not in
            // the manager's static list.
            Assert.Equal(1, GcGsModule.Reactors(&module).Count);
            gsModule.GsToBeUnloaded -= unloading;
            Assert.Equal(0, GcGsModule.Reactors(&module).Count);
        }

        [Fact]
        public unsafe void HostNotificationsReachTheHandlersWithTheirViewAndFlags()
        {
            var native = new GcGsManager();
            var manager = new Manager((IntPtr)(&native));
            var module = new GcGsModule();
            var gsModule = new GsModule((IntPtr)(&module), false);
            var view = new GcGsView();
            IntPtr viewPointer = (IntPtr)(&view), modulePointer = (IntPtr)(&module);
            var seen = new List<string>();
            ViewToBeUpdatedEventHandler toBeUpdated = (s, e) => seen.Add("updating " + e.viewUpdateFlags + " " + (e.View.UnmanagedObject == viewPointer));
            ConfigWasModifiedEventHandler modified = (s, e) => seen.Add("config " + (e.Module.UnmanagedObject == modulePointer));
            ViewWasCreatedEventHandler created = (s, e) => seen.Add("module view " + (s == gsModule));
            manager.ViewToBeUpdated += toBeUpdated;
            manager.ConfigWasModified += modified;
            gsModule.ViewWasCreated += created;
            try
            {
                // The flags value 6 reaches the handler unchanged as viewUpdateFlags, along with a
                // View that wraps the same native pointer.
                GcGsManager.ViewUpdated(&module, &view, 6);
                GcGsManager.ConfigModified(&module);
                // A view created on a module reaches that module's own ViewWasCreated, with the
                // GsModule wrapper as sender.
                GcGsManager.ViewCreated(&module, &view);
            }
            finally
            {
                manager.ViewToBeUpdated -= toBeUpdated;
                manager.ConfigWasModified -= modified;
                gsModule.ViewWasCreated -= created;
            }
            Assert.Equal(new[] { "updating 6 True", "config True", "module view True" }, seen);

            GcGsGraphicsKernel* kernel = GcGsGraphicsKernel.Create();
            Module1.gcrxAddRef((ulong)kernel);
            Manager.ReleaseGraphicsKernel(new GraphicsKernel((IntPtr)kernel));
            // Releasing through the wrapper gives back exactly one reference, the one added by
            // gcrxAddRef, and the count is then 1; gcrxRelease drops the last.
            Assert.Equal(1, kernel->m_header.m_refCount);
            Module1.gcrxRelease(kernel);
        }

        [Fact]
        public unsafe void TheModuleObjectIsMadeOnceAndWrapped()
        {
            var instance = (HINSTANCE__*)0x4000;
            HINSTANCE__* slot = instance;
            // The call clears the caller's slot, and a second call returns the same object, so the
            // module object is made only once.
            GcRxModule* module = Module1.gcrxCreateModuleObject(&slot);
            Assert.True(slot == null);
            Assert.True(module == Module1.gcrxCreateModuleObject(&slot));

            var wrapper = new ImpModule((IntPtr)module, false);
            Assert.Equal("gcmgd", wrapper.Name);
            Assert.Equal((IntPtr)instance, wrapper.Handle);
            wrapper.Initialize();
            Assert.Equal(1, module->m_initialized);
            wrapper.Uninitialize();
            wrapper.Unload();
            // Initialize sets m_initialized, and Uninitialize followed by Unload brings both
            // m_initialized and m_loaded back to zero.
            Assert.Equal(0, module->m_initialized + module->m_loaded);

            Module1.deleteModuleObject();
            HINSTANCE__* again = instance;
            // After deleteModuleObject the next call builds a new object, which is deleted again
            // so that later tests start clean.
            Assert.True(module != Module1.gcrxCreateModuleObject(&again));
            Module1.deleteModuleObject();
        }
    }
}
