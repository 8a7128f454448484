// Example host: a short program that does the host's part for the video object plug-in. It makes
// the stand-in kernel and object wrapper, creates the object, shows it in one window and, when the
// window closes, saves the object file and exports the page file.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DradaLia;
using LMHypKernelWrp10;
using LMWebCreatorKernelRes10;

namespace Example
{
   /// <summary>
   /// Main returns 2 when fewer than two arguments are given and 0 once the window has closed; a
   /// third argument turns on the jQuery Mobile version only when it is exactly the lower-case text
   /// "jqm".
   /// </summary>
   public static class Program
   {
      /// <summary>
      /// Windows Forms expects the thread that runs its message loop to be a single-threaded
      /// apartment, so Main carries this attribute.
      /// </summary>
      [STAThread]
      public static int Main(string[] args)
      {
         if (args.Length < 2)
         {
            Console.Error.WriteLine("usage: Example.exe OBJECT_FILE PAGE_FILE [jqm]");
            return 2;
         }
         string objectFile = args[0];
         string pageFile = args[1];

         // The language comes from the "language" app setting, which is null when the config file
         // has no such key, and it is passed on unchanged.
         CLMKernel kernel = new CLMKernel(ConfigurationManager.AppSettings["language"], args.Length > 2 && args[2] == "jqm");
         CLMObject wrp = new CLMObject(kernel, "video1", "DradaLia.dll");
         OBJYoutube obj = new OBJYoutube();
         // Init hands the object its wrapper. GetDefaultWH then writes the object's default size
         // into the wrapper's w and h fields by reference, so drawing, the CSS rule and the export
         // all use that size (250 by 250 for this object).
         obj.Init(wrp);
         obj.GetDefaultWH(ref wrp.w, ref wrp.h);
         // With no object file the defaults stay; when Load answers false the message is printed
         // and the defaults are kept as well.
         if (File.Exists(objectFile))
         {
            using (FileStream fs = File.OpenRead(objectFile))
            {
               if (!obj.Load(new KernFileIO.KernFileIO(fs)))
               {
                  Console.Error.WriteLine(objectFile + " is not an object file; the defaults are used.");
               }
            }
         }

         Form form = new Form();
         form.Text = obj.GetPresetName();
         // The window is 1040 wide: the canvas takes 0–350, the tab control 350–770 and the
         // property grid 770–1040.
         form.ClientSize = new Size(1040, 420);

         Panel canvas = new Panel();
         canvas.Bounds = new Rectangle(0, 0, 350, 270);
         // The object is drawn at (10,10) at the wrapper's size, so a 250 by 250 box ends at 260.
         // The translation moves the 64 by 64 thumbnail to x 270, which ends at 334, inside the
         // 350-wide canvas.
         canvas.Paint += (s, e) =>
         {
            obj.Draw(e.Graphics, 10, 10, wrp.w, wrp.h);
            e.Graphics.TranslateTransform(270, 10);
            obj.DrawThumbnail(e.Graphics, 64, 64);
         };
         form.Controls.Add(canvas);

         UCSectionOptions options = new UCSectionOptions();
         UCSectionPosition position = new UCSectionPosition();
         UCSectionActions actions = new UCSectionActions();
         // The object fills in the host's sections itself, for example the option text and which
         // position settings are allowed.
         obj.SetTabOptions(options);
         obj.SetTabPosition(position);
         obj.SetTabActions(actions);
         // The three sections are stacked under the canvas at y 280–300, 300–340 and 340–360.
         options.Bounds = new Rectangle(10, 280, 330, 20);
         position.Bounds = new Rectangle(10, 300, 330, 40);
         actions.Bounds = new Rectangle(10, 340, 330, 20);
         form.Controls.AddRange(new Control[] { options, position, actions });

         TabControl tabs = new TabControl();
         tabs.Bounds = new Rectangle(350, 0, 420, 420);
         TabPage page = new TabPage(obj.GetPresetName());
         tabs.TabPages.Add(page);
         obj.ShowTabElement(page);
         form.Controls.Add(tabs);

         PropertyGrid grid = new PropertyGrid();
         grid.Bounds = new Rectangle(770, 0, 270, 420);
         grid.SelectedObject = obj.GetPropertyClass();
         form.Controls.Add(grid);

         // The object file is written first; File.Create empties any existing file. The three
         // exports then each go to their own memory stream.
         form.FormClosed += (s, e) =>
         {
            using (FileStream fs = File.Create(objectFile))
            {
               obj.Save(new KernFileIO.KernFileIO(fs));
            }
            // The rule places the object at 10,10 at the wrapper size; ExportCSSObject writes this
            // rule and then the player's own rule.
            string rule = "#" + obj.ObjectName + " { position:absolute; left:10px; top:10px; width:" + wrp.w + "px; height:" + wrp.h + "px; }";
            int tab = 0;
            string css = Export(f => obj.ExportCSSObject(f, rule, "", "", 1, true, 10, 10, wrp.w, wrp.h));
            string body = Export(f => obj.ExportHTMLLayoutObjectPre(f, "", "", "", "", ref tab));
            string script = Export(f => obj.ExportToDHTML(f, "", ""));
            // The CSS goes in the head, the divs in the body, and the script is placed after the
            // body markup.
            File.WriteAllText(pageFile, "<!DOCTYPE html>\n<html><head><meta charset='utf-8'><style>" + css + "</style></head>\n<body>"
               + body + "\n<script>" + script + "</script></body></html>\n");
         };
         Application.Run(form);
         return 0;
      }

      /// <summary>
      /// Runs one export into an in-memory stream and decodes the bytes as UTF-8. The writer emits
      /// no byte order mark, so the text does not start with one. The export's bool result is
      /// ignored here.
      /// </summary>
      private static string Export(Func<KernFileIO.KernFileIO, bool> export)
      {
         MemoryStream ms = new MemoryStream();
         export(new KernFileIO.KernFileIO(ms));
         return Encoding.UTF8.GetString(ms.ToArray());
      }
   }
}
