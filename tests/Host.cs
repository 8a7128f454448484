using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DradaLia;
using LMHypKernelWrp10;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DradaLia.Tests
{
   /// <summary>
   /// Does the host's part: makes the kernel and the object wrapper, and creates the object.
   /// </summary>
   public static class Host
   {
      public static OBJYoutube Create(CLMKernel kernel, string dllname = "DradaLia.dll")
      {
         CLMObject wrp = new CLMObject(kernel, "video1", dllname);
         OBJYoutube obj = new OBJYoutube();
         obj.Init(wrp);
         obj.GetDefaultWH(ref wrp.w, ref wrp.h);
         return obj;
      }

      public static OBJYoutube Create()
      {
         return Create(new CLMKernel("en-US", false));
      }

      public static string Write(Func<KernFileIO.KernFileIO, bool> export)
      {
         MemoryStream ms = new MemoryStream();
         Assert.True(export(new KernFileIO.KernFileIO(ms)));
         return Encoding.UTF8.GetString(ms.ToArray());
      }

      public static T Find<T>(Control page, string name) where T : Control
      {
         return (T)page.Controls.Find(name, true).Single();
      }

      /// <summary>
      /// Raises a control's event the way WinForms does, through its protected On method.
      /// </summary>
      public static void Raise(Control ctrl, string method, EventArgs e)
      {
         ctrl.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null)
            .Invoke(ctrl, new object[] { e });
      }
   }
}
