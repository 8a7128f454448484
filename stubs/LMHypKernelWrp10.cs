// Stand-in for the host's kernel wrapper library LMHypKernelWrp10: the kernel, the object wrapper
// and the link, with only the members that the plug-in calls.
using System.Collections.Generic;

namespace LMHypKernelWrp10
{
   public class CLMKernel
   {
      private string m_language;
      private bool m_jQueryMobile;

      /// <summary>
      /// The objects handed to PushUndoModifyObject, oldest first.
      /// </summary>
      public List<object> m_undoSteps = new List<object>();

      public CLMKernel(string language, bool jQueryMobile)
      {
         m_language = language;
         m_jQueryMobile = jQueryMobile;
      }

      public bool isjQueryMobileVersion()
      {
         return m_jQueryMobile;
      }

      public void GetAppliactionLanguage(out string language)
      {
         language = m_language;
      }

      public void PushUndoModifyObject(ref object obj, bool grouped)
      {
         m_undoSteps.Add(obj);
      }
   }

   public class CLMObject
   {
      private CLMKernel m_kernel;

      public string objectname;
      public string dllname;
      public int w;
      public int h;
      public int floating;
      public int IsFullWidth;
      public int margin_top;
      public int margin_bottom;
      public int margin_left;
      public int margin_right;

      public CLMObject(CLMKernel kernel, string name, string dll)
      {
         m_kernel = kernel;
         objectname = name;
         dllname = dll;
      }

      public void GetKernel(out object kernel)
      {
         kernel = m_kernel;
      }
   }

   public class CLink
   {
   }
}
