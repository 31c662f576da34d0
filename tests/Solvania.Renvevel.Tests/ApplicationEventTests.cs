/*
 * Checks that notifications raised on the host side reach the static events on Application, and
 * that values set by handlers, such as a veto or a Handled flag, flow back to the host. Each test
 * subscribes its handlers, drives the host through the GcEditor, Module1, GcDwgExtractor or
 * GcApProfileManager entry points inside try, and unsubscribes in finally. The events are static
 * and shared by every test, so a handler left attached would fire in later tests. The last test
 * checks that one host reactor is registered when the first handler of a group is added, and
 * removed again when the last one leaves.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Tests
{
    public class ApplicationEventTests
    {
        [Fact]
        public void HostNotificationsReachTheApplicationEventsAndVetoesGoBack()
        {
            var seen = new List<string>();
            SystemVariableChangingEventHandler changing = (s, e) => seen.Add("changing " + e.Name);
            SystemVariableChangedEventHandler changed = (s, e) => seen.Add("changed " + e.Name + " " + e.Changed);
            BeginDoubleClickEventHandler click = (s, e) => seen.Add("click " + e.Location);
            // Setting IsVetoed is what makes GcEditor.Quit return false and what leads to
            // QuitAborted firing, as the final assertion expects.
            BeginQuitEventHandler veto = (s, e) => e.IsVetoed = true;
            EventHandler aborted = (s, e) => seen.Add("aborted");
            App.SystemVariableChanging += changing;
            App.SystemVariableChanged += changed;
            App.BeginDoubleClick += click;
            App.BeginQuit += veto;
            App.QuitAborted += aborted;
            try
            {
                // The name goes in lower case but arrives as "CLAYER" in both handlers, so the
                // name is upper-cased before the events are raised.
                GcEditor.SetVar("clayer", "walls");
                GcEditor.DoubleClick(1, 2, 3);
                Assert.False(GcEditor.Quit());
            }
            finally
            {
                App.SystemVariableChanging -= changing;
                App.SystemVariableChanged -= changed;
                App.BeginDoubleClick -= click;
                App.BeginQuit -= veto;
                App.QuitAborted -= aborted;
                // The variable is restored only after the handlers are removed, so the restore
                // adds nothing to the recorded list.
                GcEditor.SetVar("CLAYER", "0");
            }
            Assert.Equal(new[] { "changing CLAYER", "changed CLAYER True", "click (1,2,3)", "aborted" }, seen);
            // The vetoing handler is gone by now, so Quit succeeds, which shows that unsubscribing
            // took effect.
            Assert.True(GcEditor.Quit());
        }

        [Fact]
        public unsafe void TheHostsHooksReachIdleModalMessageAndExtractionEvents()
        {
            var seen = new List<string>();
            EventHandler idle = (s, e) => seen.Add("idle");
            EventHandler enter = (s, e) => seen.Add("enter");
            EventHandler leave = (s, e) => seen.Add("leave");
            // Mono's MSG carries no data, so the handler tells the messages apart by their order.
            PreTranslateMessageEventHandler message = (s, e) => { seen.Add("message"); e.Handled = seen.Count == 4; };
            BeginExtractionEventHandler begin = (s, e) => seen.Add("begin");
            EndExtractionEventHandler end = (s, e) => seen.Add("end");
            var program = new ExtensionApplication();
            // The program is initialized before the handlers are added and terminated in finally;
            // after that, HostIdle below no longer adds anything to the list.
            program.Initialize();
            App.Idle += idle;
            App.EnterModal += enter;
            App.LeaveModal += leave;
            App.PreTranslateMessage += message;
            App.BeginExtraction += begin;
            App.EndExtraction += end;
            try
            {
                Module1.HostIdle();
                Module1.HostModal(true);
                Module1.HostModal(false);
                var keyDown = new tagMSG { message = 0x100 };
                var paint = new tagMSG { message = 0xF };
                // After idle, enter and leave, the key-down is the fourth entry, so the handler
                // sets Handled and HostMessage returns true; the paint message is the fifth, so it
                // returns false.
                Assert.True(Module1.HostMessage(&keyDown));
                Assert.False(Module1.HostMessage(&paint));
                // One extraction raises BeginExtraction followed by EndExtraction.
                GcDwgExtractor.Extractor.Extract("plan");
            }
            finally
            {
                App.Idle -= idle;
                App.EnterModal -= enter;
                App.LeaveModal -= leave;
                App.PreTranslateMessage -= message;
                App.BeginExtraction -= begin;
                App.EndExtraction -= end;
                program.Terminate();
            }
            Assert.Equal(new[] { "idle", "enter", "leave", "message", "message", "begin", "end" }, seen);
            Module1.HostIdle();
            // The count stays at 7 because the idle handler was removed and the program terminated
            // before this call.
            Assert.Equal(7, seen.Count);
        }

        [Fact]
        public void ProfileEventsReachTheManager()
        {
            UserConfigurationManager manager = App.UserConfigurationManager;
            var seen = new List<string>();
            ProfileEventHandler saved = (s, e) => seen.Add("saved " + e.ProfileName);
            ProfileEventHandler changing = (s, e) => seen.Add("changing " + e.ProfileName);
            manager.ProfileSaved += saved;
            manager.CurrentProfileChanging += changing;
            try
            {
                GcApProfileManager.Save("Default");
                GcApProfileManager.Change("Default");
            }
            finally
            {
                manager.ProfileSaved -= saved;
                manager.CurrentProfileChanging -= changing;
            }
            Assert.Equal(new[] { "saved Default", "changing Default" }, seen);
        }

        [Fact]
        public void TheFirstHandlerAttachesTheReactorAndTheLastRemovalDetachesIt()
        {
            EventHandler one = (s, e) => { }, two = (s, e) => { };
            // The count is taken first because other subscriptions may already hold reactors, so
            // the checks below are relative to it.
            int before = GcEditor.s_reactors.Count;
            App.QuitWillStart += one;
            App.QuitAborted += two;
            // QuitWillStart and QuitAborted share one reactor: two handlers on different events
            // add only one.
            Assert.Equal(before + 1, GcEditor.s_reactors.Count);
            App.QuitWillStart -= one;
            // The reactor stays while any handler in the group remains, and it goes only when the
            // last one is removed.
            Assert.Equal(before + 1, GcEditor.s_reactors.Count);
            App.QuitAborted -= two;
            Assert.Equal(before, GcEditor.s_reactors.Count);
            App.QuitAborted += two;
            Assert.Equal(before + 1, GcEditor.s_reactors.Count);
            App.QuitAborted -= two;
            Assert.Equal(before, GcEditor.s_reactors.Count);

            BeginExtractionEventHandler begin = (s, e) => { };
            App.BeginExtraction += begin;
            // The extractor's count is checked as an absolute value, so no other extraction
            // handler may be attached while this runs.
            Assert.Equal(1, GcDwgExtractor.Extractor.s_reactors.Count);
            App.BeginExtraction -= begin;
            Assert.Equal(0, GcDwgExtractor.Extractor.s_reactors.Count);
        }
    }
}
