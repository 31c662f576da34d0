using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Geometry;
using App = Solvania.Renvevel.ApplicationServices.Core.Application;

/// <summary>
/// The native application reactor: an editor reactor registered with the host while any of the
/// application events it serves has a handler. m_events holds one bit per event
/// (GcCoreMgd.EVENT_ACAPP_*); a notification reaches the managed event only when its bit is set.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CApplicationReactorImpl
{
    public GcEditorReactor m_base;
    public int m_events;

    internal static CApplicationReactorImpl* Create()
    {
        var reactor = (CApplicationReactorImpl*)Module1.@new((ulong)sizeof(CApplicationReactorImpl));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        return reactor;
    }

    private static bool On(GcEditorReactor* self, int eventBit) => (((CApplicationReactorImpl*)self)->m_events & eventBit) != 0;

    private sealed class Overrides : GcEditorReactorVtbl
    {
        public override void sysVarChanging(GcEditorReactor* self, char* varName)
        {
            if (On(self, GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGING))
                App.raise_SystemVariableChanging(null, new SystemVariableChangingEventArgs(new string(varName)));
        }

        public override void sysVarChanged(GcEditorReactor* self, char* varName, bool success)
        {
            if (On(self, GcCoreMgd.EVENT_ACAPP_SYSVAR_CHANGED))
                App.raise_SystemVariableChanged(null, new SystemVariableChangedEventArgs(success, new string(varName)));
        }

        public override void beginDoubleClick(GcEditorReactor* self, GcGePoint3d* clickPoint)
        {
            if (On(self, GcCoreMgd.EVENT_ACAPP_BEGIN_DOUBLE_CLICK))
                App.raise_BeginDoubleClick(null, new BeginDoubleClickEventArgs(new Point3d(clickPoint->x, clickPoint->y, clickPoint->z)));
        }

        public override bool beginCloseAll(GcEditorReactor* self)
        {
            if (!On(self, GcCoreMgd.EVENT_ACAPP_BEGIN_CLOSE_ALL))
                return false;
            var args = new BeginCloseAllEventArgs();
            App.raise_BeginCloseAll(null, args);
            return args.IsVetoed;
        }

        public override void quitWillStart(GcEditorReactor* self)
        {
            if (On(self, GcCoreMgd.EVENT_ACAPP_QUIT_WILL_START))
                App.raise_QuitWillStart(null, System.EventArgs.Empty);
        }

        public override bool beginQuit(GcEditorReactor* self)
        {
            if (!On(self, GcCoreMgd.EVENT_ACAPP_BEGIN_QUIT))
                return false;
            var args = new BeginQuitEventArgs();
            App.raise_BeginQuit(null, args);
            return args.IsVetoed;
        }

        public override void quitAborted(GcEditorReactor* self)
        {
            if (On(self, GcCoreMgd.EVENT_ACAPP_QUIT_ABORTED))
                App.raise_QuitAborted(null, System.EventArgs.Empty);
        }
    }
}

/// <summary>
/// The native extractor reactor: registered with the host's drawing extractor while an
/// extraction event has a handler; m_events holds the GcCoreMgd.Extractor_* bits.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct GcMgExtractorReactor
{
    public GcDwgExtractor.ExtractorReactor m_base;
    public int m_events;

    internal static GcMgExtractorReactor* Create()
    {
        var reactor = (GcMgExtractorReactor*)Module1.@new((ulong)sizeof(GcMgExtractorReactor));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        return reactor;
    }

    private sealed class Overrides : GcDwgExtractor.ExtractorReactorVtbl
    {
        public override void beginExtraction(GcDwgExtractor.ExtractorReactor* self, GcDwgExtractor.BeginExtractionEventArgs* args)
        {
            var reactor = (GcMgExtractorReactor*)self;
            if ((reactor->m_events & GcCoreMgd.Extractor_BeginExtraction) != 0)
                Module1.RaiseBeginExtraction(reactor, args);
        }

        public override void endExtraction(GcDwgExtractor.ExtractorReactor* self, GcDwgExtractor.EndExtractionEventArgs* args)
        {
            var reactor = (GcMgExtractorReactor*)self;
            if ((reactor->m_events & GcCoreMgd.Extractor_EndExtraction) != 0)
                Module1.RaiseEndExtraction(reactor, args);
        }
    }
}

/// <summary>
/// The native profile-manager reactor of the UserConfigurationManager it holds; m_events holds
/// the manager's event bits (2 = ProfileSaved ... 1024 = CurrentProfileChanging).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CProfileMgrReactorImpl
{
    public GcApProfileManagerReactor m_base;
    public int m_events;
    public UserConfigHandle m_manager;

    internal static CProfileMgrReactorImpl* Create(UserConfigurationManager manager)
    {
        var reactor = (CProfileMgrReactorImpl*)Module1.@new((ulong)sizeof(CProfileMgrReactorImpl));
        GcRxObject.Construct(&reactor->m_base.m_header, new Overrides());
        Module1.AllocateUserConfigHandle(&reactor->m_manager, manager);
        return reactor;
    }

    private sealed class Overrides : GcApProfileManagerReactorVtbl
    {
        private static UserConfigurationManager Manager(GcApProfileManagerReactor* self, int eventBit)
        {
            var reactor = (CProfileMgrReactorImpl*)self;
            return (reactor->m_events & eventBit) != 0 ? Module1.UserConfigurationManagerFromHandle(&reactor->m_manager) : null;
        }

        public override void destroy(GcRxObject* self)
        {
            Module1.FreeUserConfigHandle(&((CProfileMgrReactorImpl*)self)->m_manager);
        }

        public override void profileSaved(GcApProfileManagerReactor* self, char* profile) => Manager(self, 2)?.FireProfileSaved(new ProfileEventArgs(new string(profile)));
        public override void profileWillBeSaved(GcApProfileManagerReactor* self, char* profile) => Manager(self, 4)?.FireProfileSaving(new ProfileEventArgs(new string(profile)));
        public override void profileReset(GcApProfileManagerReactor* self, char* profile) => Manager(self, 8)?.FireProfileReset(new ProfileEventArgs(new string(profile)));
        public override void profileWillReset(GcApProfileManagerReactor* self, char* profile) => Manager(self, 16)?.FireProfileResetting(new ProfileEventArgs(new string(profile)));
        public override void currentProfileSaved(GcApProfileManagerReactor* self, char* profile) => Manager(self, 32)?.FireCurrentProfileSaved(new ProfileEventArgs(new string(profile)));
        public override void currentProfileWillBeSaved(GcApProfileManagerReactor* self, char* profile) => Manager(self, 64)?.FireCurrentProfileSaving(new ProfileEventArgs(new string(profile)));
        public override void currentProfileReset(GcApProfileManagerReactor* self, char* profile) => Manager(self, 128)?.FireCurrentProfileReset(new ProfileEventArgs(new string(profile)));
        public override void currentProfileWillBeReset(GcApProfileManagerReactor* self, char* profile) => Manager(self, 256)?.FireCurrentProfileResetting(new ProfileEventArgs(new string(profile)));
        public override void currentProfileChanged(GcApProfileManagerReactor* self, char* profile) => Manager(self, 512)?.FireCurrentProfileChanged(new ProfileEventArgs(new string(profile)));
        public override void currentProfileWillChange(GcApProfileManagerReactor* self, char* profile) => Manager(self, 1024)?.FireCurrentProfileChanging(new ProfileEventArgs(new string(profile)));
    }
}
