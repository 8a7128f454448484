namespace DradaLia.My.Resources
{
   [System.Diagnostics.DebuggerNonUserCode]
   [Microsoft.VisualBasic.HideModuleName]
   [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   internal static class Resources
   {
      private static System.Resources.ResourceManager resourceMan;
      private static System.Globalization.CultureInfo resourceCulture;

      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static System.Resources.ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new System.Resources.ResourceManager("DradaLia.Resources", typeof(Resources).Assembly);
            }
            return resourceMan;
         }
      }

      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
      internal static System.Globalization.CultureInfo Culture
      {
         get { return resourceCulture; }
         set { resourceCulture = value; }
      }
   }
}
