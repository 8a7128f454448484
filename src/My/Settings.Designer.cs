namespace DradaLia.My
{
   [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
   [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
   internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
   {
      private static MySettings defaultInstance = (MySettings)System.Configuration.SettingsBase.Synchronized(new MySettings());

      public static MySettings Default
      {
         get { return defaultInstance; }
      }
   }

   [System.Diagnostics.DebuggerNonUserCode]
   [Microsoft.VisualBasic.HideModuleName]
   internal static class MySettingsProperty
   {
      [System.ComponentModel.Design.HelpKeyword("My.Settings")]
      internal static MySettings Settings
      {
         get { return MySettings.Default; }
      }
   }
}
