using System.Diagnostics;
using System.Runtime.CompilerServices;

// This file is for Settings
namespace EchoesValor2.Properties
{
    // This class allows you to handle specific events on the settings class.
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// A single shared instance, wrapped by Synchronized so that access to it from several
        /// threads is serialized.
        /// </summary>
        private static global::EchoesValor2.Properties.Settings defaultInstance = ((global::EchoesValor2.Properties.Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::EchoesValor2.Properties.Settings())));

        /// <summary>
        /// Every caller gets this same wrapped instance; changes stay in memory until Save is
        /// called.
        /// </summary>
        public static global::EchoesValor2.Properties.Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
