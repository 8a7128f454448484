// Stand-ins for the host's control libraries: WKernel.ControlDesigner's property grid base,
// LMWebCreatorKernelRes10's name panel and the option, position and action sections, and
// LMUtilRes10's separator line.
using System.Windows.Forms;
using LMHypKernelWrp10;

namespace WKernel.ControlDesigner
{
   public class ClassBasePropertiesObject
   {
      private object m_objbase;

      public void SetObjectBase(ref object objbase)
      {
         m_objbase = objbase;
      }

      public CLink Link { get; set; } = new CLink();

      public string ToolTip { get; set; } = "";

      public string RollOver { get; set; } = "";

      public string Event_Action { get; set; } = "";
   }
}

namespace LMWebCreatorKernelRes10
{
   public class UCManageNameAndAlt : UserControl
   {
   }

   /// <summary>
   /// The host's option section: shows the object and the name it is given.
   /// </summary>
   public class UCSectionOptions : Label
   {
      public void Init(CLMObject obj, string name)
      {
         Text = "Options: " + obj.objectname + " (" + name + ")";
      }
   }

   /// <summary>
   /// The host's position section: shows which of its nine settings the object allows.
   /// </summary>
   public class UCSectionPosition : Label
   {
      public bool[] m_allowed;

      public void InitTP(CLMObject obj, bool a1, bool a2, bool a3, bool a4, bool a5, bool a6, bool a7, bool a8, bool a9)
      {
         m_allowed = new bool[] { a1, a2, a3, a4, a5, a6, a7, a8, a9 };
         Text = "Position: " + obj.objectname + " " + string.Join(",", m_allowed);
      }
   }

   /// <summary>
   /// The host's action section.
   /// </summary>
   public class UCSectionActions : Label
   {
   }
}

namespace LMUtilRes10
{
   public class LMShadowLine : Control
   {
   }
}
