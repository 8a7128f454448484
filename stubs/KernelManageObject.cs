// Stand-in for the host's library KernelManageObject: the base of the host's objects, with only
// the members that the plug-in overrides or calls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LitJson;

namespace KernelManageObject
{
   public class VBHelpers
   {
   }

   public class CLMManageObject
   {
      /// <summary>
      /// One properties page per DLL name, shared by every object of that DLL.
      /// </summary>
      protected static Dictionary<string, Control> m_tabelems = new Dictionary<string, Control>();

      public object m_privateobjectwrp;

      public bool SupportsApparition { get; set; }

      public virtual void Init(object objet)
      {
         m_privateobjectwrp = objet;
      }

      public virtual string ObjectName
      {
         get { return ""; }
      }

      public virtual bool Load(KernFileIO.KernFileIO fio)
      {
         return true;
      }

      public virtual bool Save(KernFileIO.KernFileIO fio)
      {
         return true;
      }

      public virtual string SetPageMarkerTag()
      {
         return "";
      }

      public virtual void Draw(Graphics graf, int xi, int yi, int wi, int hi)
      {
      }

      public virtual void DrawThumbnail(Graphics graf, int wi, int hi)
      {
      }

      public virtual bool ExportCSSObject(KernFileIO.KernFileIO fio, string strCSSObj, string strCSSFrame,
         string userid, int zindex, bool visible, int x, int y, int w, int h)
      {
         return true;
      }

      public virtual bool ExportHTMLLayoutObjectPre(KernFileIO.KernFileIO fio, string strFrameStart,
         string strFrameEnd, string alt, string userid, ref int tab)
      {
         return true;
      }

      public virtual bool ExportToDHTML(KernFileIO.KernFileIO fio, string userid, string strBaseParam)
      {
         return true;
      }

      public virtual string GetPresetName()
      {
         return "";
      }

      public virtual object GetPropertyClass()
      {
         return null;
      }

      public virtual void ShowTabElement(TabPage tab)
      {
      }

      public virtual void SetTabOptions(object tab)
      {
      }

      public virtual void SetTabPosition(object tab)
      {
      }

      public virtual void SetTabActions(object tab)
      {
      }

      public virtual void CopyFrom(CLMManageObject obj)
      {
      }

      public virtual void GetDefaultWH(ref int w, ref int h)
      {
      }

      public virtual int WantLink()
      {
         return 1;
      }

      public virtual bool WantDefaultMouseEvents()
      {
         return true;
      }

      public virtual bool WantDefaultVisualActions()
      {
         return true;
      }

      public virtual bool WantDefaultControlBarActions()
      {
         return true;
      }

      /// <summary>
      /// The host hands an object a property bag through this member.
      /// </summary>
      public void ApplyPropertyBag(JsonData jsonDataContent)
      {
         ApplyPropertyBagToObject(ref jsonDataContent);
      }

      /// <summary>
      /// The host's own properties of the bag are not kept by this stand-in.
      /// </summary>
      protected virtual void ApplyPropertyBagToObject(ref JsonData jsonDataContent)
      {
      }
   }
}
