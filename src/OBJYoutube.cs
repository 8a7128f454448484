/*
 * Implements a page object that embeds a YouTube player. Init binds it to the kernel's wrapper,
 * loads its bitmaps and resource strings, and fills default settings into the JSON tree m_content.
 * That tree is the shared state: Load and Save read and write it as JSON text,
 * ApplyPropertyBagToObject merges incoming property values, and CopyFrom clones it. The export
 * methods turn it into CSS, a placeholder div and a script that builds the player. Init must run
 * before the drawing, export and tab methods, since they use the wrapper, kernel, bitmaps and
 * resource manager it sets up.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using KernelManageObject;
using LitJson;
using KernFileIO;
using LMHypKernelWrp10;
using LMWebCreatorKernelRes10;

namespace DradaLia
{
   public class OBJYoutube : CLMManageObject
   {
      public VBHelpers m_vbh = new VBHelpers();

      /// <summary>
      /// Autoplay is stored in m_content as its integer value, NO as 0 and YES as 1. After
      /// ApplyPropertyBagToObject it may be the text of that number instead.
      /// </summary>
      enum AUTOPLAY
      {
         NO,
         YES
      }

      /// <summary>
      /// The theme is stored as an integer, DARK as 0 and LIGHT as 1. getThemeConfig maps it to the
      /// word written into the exported script.
      /// </summary>
      enum THEME
      {
         DARK,
         LIGHT
      }

      private CLMKernel m_kernel = null;

      public YoutubePropertyClass m_netcomclass;
      public Bitmap m_bmpDraw;
      public Bitmap m_bmpThumbnail;
      private ResourceManager m_ResMan;
      /// <summary>
      /// Holds the object's settings as JSON: src, autoplay, loop, start, end and theme. Init fills
      /// in defaults, Load replaces the whole tree, and every export reads from it.
      /// </summary>
      public JsonData m_content;

      /// <summary>
      /// Builds a fresh settings tree with the defaults: autoplay off, no looping, start and end 0,
      /// dark theme. Loop is kept as the text "false", and the script export compares it as text.
      /// </summary>
      public void InitializeContent()
      {
         m_content = new JsonData();                                    

         m_content["src"] = "https://www.youtube.com/watch?v=5nQ6Nnwj2mg";
         m_content["autoplay"] = (int)AUTOPLAY.NO;               // Default   
         m_content["loop"] = "false";                              // Default   
         m_content["start"] = 0;
         m_content["end"]   = 0;
         m_content["theme"] = (int)THEME.DARK;                   // Default
      }

      public override void Init(object objet)
      {
         // The resource manager must exist before the bitmaps and the preset name are fetched from
         // it.
         m_ResMan = new ResourceManager("DradaLia.strings", GetType().Assembly);
         // This is stored first because m_objectwrp reads this field, and every later step in Init
         // goes through m_objectwrp.
         m_privateobjectwrp = objet;

         object kernel;
         m_objectwrp.GetKernel(out kernel);
         m_kernel = (CLMKernel)kernel;
         
         m_netcomclass = new YoutubePropertyClass(m_objectwrp, this);

         m_bmpDraw = m_ResMan.GetObject("ImageDraw") as Bitmap;
         m_bmpThumbnail = m_ResMan.GetObject("ImageThumbnail") as Bitmap; 

         // Magenta pixels in the thumbnail become transparent, so whatever lies behind it shows
         // through.
         m_bmpThumbnail.MakeTransparent(Color.Magenta);

         // what this object supports from kernel
         SupportsApparition = true;

         // In the mobile layout the object floats at full width, with 3-pixel margins above and
         // below and none at the sides.
         if (m_kernel.isjQueryMobileVersion())
         {
            m_objectwrp.floating = 1;
            m_objectwrp.IsFullWidth = 1;

            m_objectwrp.margin_top = 3;
            m_objectwrp.margin_bottom = 3;
            m_objectwrp.margin_left = 0;
            m_objectwrp.margin_right = 0;
         }

         // Defaults are set last; a later Load replaces them with stored settings.
         InitializeContent();
      }

      public override string ObjectName
      {
         // Before a wrapper is bound this returns an empty string, so callers get an empty name
         // instead of a null reference on the wrapper.
         get { return (m_objectwrp == null) ? "" : m_objectwrp.objectname; }
      }

      public CLMObject m_objectwrp
      {
         // Casts the stored wrapper to CLMObject. The result is null until Init runs, or when the
         // stored object is some other type.
         get { return m_privateobjectwrp as CLMObject; }

      }

      /// <summary>
      /// Reads one string and parses it as JSON into m_content. A read or parse failure returns
      /// false, and because the assignment is the last step, the previous settings stay in place.
      /// </summary>
      public override bool Load(KernFileIO.KernFileIO fio)
      {
         try
         {
            string str = "";
            
            fio.LoadStringW(ref str);
            
            m_content = JsonMapper.ToObject(str);
         }
         catch
         {
            return false;
         }
         return true;
      }

      #region Save
      /*******************************************************************
         Sets a page marker and identitfy that the object was saved.
         This would help when you would want to parse an HTML page and 
         want to locate the end of an object.
       ******************************************************************/
      public override string SetPageMarkerTag()
      {
         string str;
         str = "Youtube" + " {";
         return str;
      }

      public override bool Save(KernFileIO.KernFileIO fio)
      {
         // Serializes the whole settings tree into a single JSON string for fio.
         string str = JsonMapper.ToJson(m_content);
         fio.WriteString(str);
         return true;
      }
      #endregion

      #region Drawing Layout Code
      public override void Draw(Graphics graf, int xi, int yi, int wi, int hi)
      {
         // Fills the box light grey, then outlines it. Width and height are reduced by one because
         // GDI+ draws a rectangle outline one pixel wider and taller than the given size.
         using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 200, 200, 200)))
         {
            graf.FillRectangle(brush, xi, yi, wi, hi);
         }
         graf.DrawRectangle(Pens.Black, xi, yi, wi - 1, hi - 1);

         // Centers the bitmap using the wrapper's width and height, not wi and hi. Example: w 250
         // and a 49-pixel-wide bitmap give (250-49)/2+0.5 = 101, so the image starts 101 pixels
         // in.
         int dx = Convert.ToInt32((m_objectwrp.w - m_bmpDraw.Width) / 2.0 + 0.5);
         int dy = Convert.ToInt32((m_objectwrp.h - m_bmpDraw.Height) / 2.0 + 0.5);

         graf.DrawImage(m_bmpDraw, xi + dx, yi + dy);
      }
      #endregion

      #region Visual Action Code

      public override void DrawThumbnail(Graphics graf, int wi, int hi)
      {
         // Stretches the thumbnail bitmap over the full requested size, starting at the top-left
         // corner.
         graf.DrawImage(m_bmpThumbnail, 0, 0, wi, hi);
      }

      /// <summary>
      /// The value may be stored as a string by ApplyPropertyBagToObject, so it is compared as
      /// text. Any failure falls back to "false".
      /// </summary>
      private string getAutoplayConfig()
      {
         string autoplay = "false";
         try
         {
            if (m_content["autoplay"].ToString() == ((int)AUTOPLAY.YES).ToString())
            {
               autoplay = "true";
            }
         }
         catch
         {
         }
         return autoplay;
      }
      /// <summary>
      /// Parses the stored value with the invariant culture and writes it back the same way, so the
      /// script always gets a dot as the decimal separator. Example: "12.5" gives 12.5, while text
      /// like "abc" or any failure gives "0".
      /// </summary>
      private string getTimeConfig(string key)
      {
         try
         {
            double value;
            if (double.TryParse(m_content[key].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
               return value.ToString(CultureInfo.InvariantCulture);
            }
         }
         catch
         {
         }
         return "0";
      }
      private static string encodeJsString(string value)
      {
         StringBuilder sb = new StringBuilder();
         foreach (char c in value ?? "")
         {
            if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < 0x20 || c == '\u2028' || c == '\u2029')
            {
               sb.AppendFormat("\\u{0:x4}", (int)c);
            }
            else
            {
               sb.Append(c);
            }
         }
         return sb.ToString();
      }
      /// <summary>
      /// Only a value that casts to an integer equal to LIGHT (1) gives "light". Any other number,
      /// or a failed cast, keeps "dark".
      /// </summary>
      private string getThemeConfig()
      {
         string theme = "dark";
         try
         {
            if (((int)m_content["theme"]) == ((int)THEME.LIGHT))
            {
               theme = "light";
            }
         }
         catch
         {
         }
         return theme;
      }
      #endregion
      #region Exports
      public override bool ExportCSSObject(KernFileIO.KernFileIO fio, string strCSSObj, string strCSSFrame,
      string userid, int zindex, bool visible, int x, int y, int w, int h)
      {
         // Appends a rule that makes the player placeholder fill the object's frame, then writes
         // the combined CSS.
         strCSSObj = strCSSObj + " .youtube-player{ width:100%; height:100%; }";

         fio.WriteString(strCSSObj);

         return true;
      }

      /// <summary>
      /// The inner div's id is the one the exported script passes to YT.Player. Both methods must
      /// build it the same way: ObjectName plus "_youtube_iframe".
      /// </summary>
      public string BuildHTMLString()
      {
         string str;
         str = "<div id='" + ObjectName + "'>";
         str = str + "<div id='" + ObjectName + "_youtube_iframe' class='youtube-player'></div>";
         str = str + "</div>";
         return str;
      }

      public override bool ExportHTMLLayoutObjectPre(KernFileIO.KernFileIO fio, string strFrameStart,
         string strFrameEnd, string alt, string userid, ref int tab)
      {
         // Writes only the placeholder markup; the script from ExportToDHTML creates the player
         // inside it.
         fio.WriteString(BuildHTMLString());
         return true;
      }

      /// <summary>
      /// Emits the script in three steps. First the video id is cut from src after "v=", so a src
      /// ending in watch?v=abc gives abc. Next the player_api script is added only when the shared
      /// array does not exist yet. Last, this object's constructor call is pushed as a string. When
      /// loop is anything but the text "false", loop becomes 1 and playlist is set to the same
      /// video id.
      /// </summary>
      public override bool ExportToDHTML(KernFileIO.KernFileIO fio, string userid, string strBaseParam)
      {
         string str = "";

         str += "var video_id_" + ObjectName + " = '" + encodeJsString(m_content["src"] == null ? "" : m_content["src"].ToString()) + "'.split('v=')[1];";
         /* we need to make sure the API js is included only once: */
         str += "if (typeof(onYouTubePlayerAPIReady_array) === 'undefined') { var tag = document.createElement('script'); tag.src = 'https://www.youtube.com/player_api'; var firstScriptTag = document.getElementsByTagName('script')[0]; firstScriptTag.parentNode.insertBefore(tag, firstScriptTag); onYouTubePlayerAPIReady_array = [];}";
         /* because the library 'player_api' will call this function when it is ready, it calls the array of function to initialize the individual player objects: */
         str += "onYouTubePlayerAPIReady_array.push(\"player_" + ObjectName + " = new YT.Player('" + ObjectName + "_youtube_iframe', {videoId: video_id_" + ObjectName + ", playerVars: {autoplay: " + getAutoplayConfig() + ", loop: " + (((string)m_content["loop"] != "false") ? "1" : "0") + (((string)m_content["loop"] != "false") ? ", playlist:video_id_" + ObjectName : "") + ", start: " + getTimeConfig("start") + ", end: " + getTimeConfig("end") + ", theme: '" + getThemeConfig() + "', rel:0}});\");";
         // Each exported object assigns this same function, which evals every queued constructor
         // string. This lets several players on one page share a single API load.
         str += "onYouTubePlayerAPIReady = function() { for (var i=0; i<onYouTubePlayerAPIReady_array.length; i++) {eval(onYouTubePlayerAPIReady_array[i]);}};";
         fio.WriteString(str);
         
         return true;
      }
      #endregion

      public override string GetPresetName()
      {
         // Short display name looked up in the resources.
         return m_ResMan.GetString("RES_ABRVNAME");
      }

      #region Objects Specific Functions
      public override object GetPropertyClass()
      {
         return m_netcomclass;
      }
      public override void ShowTabElement(TabPage tab)
      {
         TabYoutube tabYoutube = null;

         // One TabYoutube is cached per dllname. It is built and initialized only once; later
         // calls use Reset to rebind it to the current object and wrapper.
         if (!m_tabelems.ContainsKey(m_objectwrp.dllname))
         {
            tabYoutube = new TabYoutube(this, m_objectwrp);

            tabYoutube.BackColor = Color.FromKnownColor(KnownColor.Control);
            tabYoutube.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            tabYoutube.Dock = DockStyle.Fill;
            tabYoutube.Init();

            m_tabelems.Add(m_objectwrp.dllname, tabYoutube);
         }
         else
         {
            tabYoutube = (TabYoutube)m_tabelems[m_objectwrp.dllname];
            tabYoutube.Reset(this, m_objectwrp);
         }

         // call .net to show this custom page
         tab.Controls.Add(tabYoutube);
      }

      /// <summary>
      /// The tab is used through dynamic, so a missing Init or Visible member fails only at run
      /// time.
      /// </summary>
      public override void SetTabOptions(object tab)
      {
         // Set bottom section options
         ((dynamic)tab).Init(m_objectwrp, m_ResMan.GetString("RES_ABRVNAME"));

         // Make visible section options
         ((dynamic)tab).Visible = true;
      }

      /// <summary>
      /// Round-trips the source settings through JSON text, so this object gets its own tree
      /// instead of sharing objFrom's. The cast throws if obj is not an OBJYoutube.
      /// </summary>
      public override void CopyFrom(CLMManageObject obj)
      {
         OBJYoutube objFrom = (OBJYoutube)obj;

         string jsonContent = JsonMapper.ToJson(objFrom.m_content);
         m_content = JsonMapper.ToObject(jsonContent);
      }
      #endregion

      #region Default Behavior
      /// <summary>
      /// Both branches give 250 by 250, so the mobile check does not change the default size.
      /// </summary>
      public override void GetDefaultWH(ref int w, ref int h)
      {
         if (m_kernel.isjQueryMobileVersion() == false)
         {
            w = 250;
            h = 250;
         }
         else
         {
            w = 250;
            h = 250;
         }
      }

      // What the object wants by default from the kernel
      public override int WantLink()
      {
         return 0;
      }

      public override bool WantDefaultMouseEvents()
      {
         return false;
      }

      public override bool WantDefaultVisualActions()
      {
         return true;
      }

      public override bool WantDefaultControlBarActions()
      {
         return false;
      }

      public override void SetTabActions(object tab)
      {
         ((dynamic)tab).Visible = false;
      }

      // Sets available page section
      public override void SetTabPosition(object tab)
      {
         ((dynamic)tab).InitTP(m_objectwrp, true, true, true, false, false, true, true, true, true);

         ((dynamic)tab).Visible = true;
      }
      #endregion

      #region Jsonify Functions
      /// <summary>
      /// Only non-empty incoming values overwrite the stored content, and they are stored as
      /// strings. The getters above and the properties page read them through their text.
      /// </summary>
      protected override void ApplyPropertyBagToObject(ref JsonData jsonDataContent)
      {
         // The base class applies the bag first. Then vidSrc, startTime, endTime and autoplay map
         // onto src, start, end and autoplay. Loop and theme are not taken from the bag here.
         base.ApplyPropertyBagToObject(ref jsonDataContent);

         try
         {
            if ((jsonDataContent.ContainsKey("vidSrc") == true) && (jsonDataContent["vidSrc"].ToString() != ""))
            {
               m_content["src"] = jsonDataContent["vidSrc"].ToString();
            }
            if ((jsonDataContent.ContainsKey("startTime") == true) && (jsonDataContent["startTime"].ToString() != ""))
            {
               m_content["start"] = jsonDataContent["startTime"].ToString();
            }
            if ((jsonDataContent.ContainsKey("endTime") == true) && (jsonDataContent["endTime"].ToString() != ""))
            {
               m_content["end"] = jsonDataContent["endTime"].ToString();
            }
            if ((jsonDataContent.ContainsKey("autoplay") == true) && (jsonDataContent["autoplay"].ToString() != ""))
            {
               m_content["autoplay"] = jsonDataContent["autoplay"].ToString();
            }
         }
         catch (System.Exception)       // Returning JsonData != null while no values are set results in an exception
         {
         }
      }
      #endregion
   }
}
