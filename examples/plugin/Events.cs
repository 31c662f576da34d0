// The sample plug-in's application, extraction and profile event handlers: HOOK subscribes them,
// UNHOOK unsubscribes them, VETO toggles vetoing quit and close-all.
using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.ApplicationServices.Core;

namespace SamplePlugin
{
    public static class EventCommands
    {
        private static bool s_veto;

        [Command("HOOK")]
        public static void Hook()
        {
            Application.SystemVariableChanging += OnSysVarChanging;
            Application.SystemVariableChanged += OnSysVarChanged;
            Application.BeginDoubleClick += OnDoubleClick;
            Application.BeginCloseAll += OnBeginCloseAll;
            Application.QuitWillStart += OnQuitWillStart;
            Application.BeginQuit += OnBeginQuit;
            Application.QuitAborted += OnQuitAborted;
            Application.Idle += OnIdle;
            Application.EnterModal += OnEnterModal;
            Application.LeaveModal += OnLeaveModal;
            Application.BeginExtraction += OnBeginExtraction;
            Application.EndExtraction += OnEndExtraction;
            UserConfigurationManager profiles = Application.UserConfigurationManager;
            profiles.ProfileSaving += OnProfileSaving;
            profiles.ProfileSaved += OnProfileSaved;
            profiles.ProfileResetting += OnProfileResetting;
            profiles.ProfileReset += OnProfileReset;
            profiles.CurrentProfileChanging += OnCurrentProfileChanging;
            profiles.CurrentProfileChanged += OnCurrentProfileChanged;
            Console.WriteLine("hooked");
        }

        [Command("UNHOOK")]
        public static void Unhook()
        {
            Application.SystemVariableChanging -= OnSysVarChanging;
            Application.SystemVariableChanged -= OnSysVarChanged;
            Application.BeginDoubleClick -= OnDoubleClick;
            Application.BeginCloseAll -= OnBeginCloseAll;
            Application.QuitWillStart -= OnQuitWillStart;
            Application.BeginQuit -= OnBeginQuit;
            Application.QuitAborted -= OnQuitAborted;
            Application.Idle -= OnIdle;
            Application.EnterModal -= OnEnterModal;
            Application.LeaveModal -= OnLeaveModal;
            Application.BeginExtraction -= OnBeginExtraction;
            Application.EndExtraction -= OnEndExtraction;
            UserConfigurationManager profiles = Application.UserConfigurationManager;
            profiles.ProfileSaving -= OnProfileSaving;
            profiles.ProfileSaved -= OnProfileSaved;
            profiles.ProfileResetting -= OnProfileResetting;
            profiles.ProfileReset -= OnProfileReset;
            profiles.CurrentProfileChanging -= OnCurrentProfileChanging;
            profiles.CurrentProfileChanged -= OnCurrentProfileChanged;
            Console.WriteLine("unhooked");
        }

        [Command("VETO")]
        public static void Veto()
        {
            s_veto = !s_veto;
            Console.WriteLine(s_veto ? "vetoing quit and close-all" : "not vetoing");
        }

        private static void OnSysVarChanging(object sender, SystemVariableChangingEventArgs e) => Console.WriteLine("system variable " + e.Name + " changing");
        private static void OnSysVarChanged(object sender, SystemVariableChangedEventArgs e) => Console.WriteLine("system variable " + e.Name + " changed: " + e.Changed);
        private static void OnDoubleClick(object sender, BeginDoubleClickEventArgs e) => Console.WriteLine("double click at " + e.Location);
        private static void OnQuitWillStart(object sender, EventArgs e) => Console.WriteLine("quit will start");
        private static void OnQuitAborted(object sender, EventArgs e) => Console.WriteLine("quit aborted");
        private static void OnIdle(object sender, EventArgs e) => Console.WriteLine("idle");
        private static void OnEnterModal(object sender, EventArgs e) => Console.WriteLine("enter modal");
        private static void OnLeaveModal(object sender, EventArgs e) => Console.WriteLine("leave modal");
        private static void OnBeginExtraction(object sender, BeginExtractionEventArgs e) => Console.WriteLine("begin extraction");
        private static void OnEndExtraction(object sender, EndExtractionEventArgs e) => Console.WriteLine("end extraction");

        private static void OnBeginCloseAll(object sender, BeginCloseAllEventArgs e)
        {
            e.IsVetoed = s_veto;
            Console.WriteLine("begin close all" + (s_veto ? ", vetoed" : ""));
        }

        private static void OnBeginQuit(object sender, BeginQuitEventArgs e)
        {
            e.IsVetoed = s_veto;
            Console.WriteLine("begin quit" + (s_veto ? ", vetoed" : ""));
        }

        private static void OnProfileSaving(object sender, ProfileEventArgs e) => Console.WriteLine("profile " + e.ProfileName + " saving");
        private static void OnProfileSaved(object sender, ProfileEventArgs e) => Console.WriteLine("profile " + e.ProfileName + " saved");
        private static void OnProfileResetting(object sender, ProfileEventArgs e) => Console.WriteLine("profile " + e.ProfileName + " resetting");
        private static void OnProfileReset(object sender, ProfileEventArgs e) => Console.WriteLine("profile " + e.ProfileName + " reset");
        private static void OnCurrentProfileChanging(object sender, ProfileEventArgs e) => Console.WriteLine("current profile changing to " + e.ProfileName);
        private static void OnCurrentProfileChanged(object sender, ProfileEventArgs e) => Console.WriteLine("current profile changed to " + e.ProfileName);
    }
}
