/*
 * Tests for the video object's jobs that do not involve the properties page: the content and
 * images made at creation, drawing, saving and loading, the three exports, the property class,
 * copying, applying a property bag, and the answers to the host's questions. Each test builds the
 * object through Host.Create, which gives it a wrapper named "video1" and the default size, so
 * expected output uses that name and 250 by 250. Content is compared as the JSON text that LitJson
 * writes, so both key order and value types matter.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DradaLia;
using LitJson;
using LMHypKernelWrp10;
using Xunit;

namespace DradaLia.Tests
{
   public class ObjectJobsTests
   {
      /// <summary>
      /// Key order is src, autoplay, loop, start, end, theme. Loop is stored as the text "false",
      /// and the other values are numbers.
      /// </summary>
      private const string DefaultJson = "{\"src\":\"https://www.youtube.com/watch?v=5nQ6Nnwj2mg\",\"autoplay\":0,\"loop\":\"false\",\"start\":0,\"end\":0,\"theme\":0}";

      [Fact]
      public void CreateMakesTheDefaultContentAndImages()
      {
         OBJYoutube obj = Host.Create();

         Assert.Equal(DefaultJson, JsonMapper.ToJson(obj.m_content));
         // The image drawn in the box's centre is 48 by 48 pixels.
         Assert.Equal(new Size(48, 48), obj.m_bmpDraw.Size);
         Assert.NotNull(obj.m_bmpThumbnail);
         Assert.IsType<YoutubePropertyClass>(obj.m_netcomclass);
         // In the plain version the wrapper does not float; compare with the jQuery Mobile test
         // below.
         Assert.Equal(0, obj.m_objectwrp.floating);
      }

      [Fact]
      public void CreateInTheJQueryMobileVersionFloatsFullWidthWithMargins()
      {
         CLMObject wrp = Host.Create(new CLMKernel("en-US", true)).m_objectwrp;

         // The values are floating 1, full width 1, top and bottom margins 3, and left margin 0.
         Assert.Equal(new[] { 1, 1, 3, 3, 0 }, new[] { wrp.floating, wrp.IsFullWidth, wrp.margin_top, wrp.margin_bottom, wrp.margin_left });
      }

      [Fact]
      public void DrawPaintsTheBoxBorderAndCentredIconAndTheScaledThumbnail()
      {
         OBJYoutube obj = Host.Create();
         Bitmap canvas = new Bitmap(260, 260);
         using (Graphics g = Graphics.FromImage(canvas))
         {
            g.Clear(Color.Blue);
            obj.Draw(g, 5, 5, 250, 250);
         }

         // With the box at (5,5) and a size of 250, (4,4) lies outside and keeps the blue, (5,5)
         // is the black border and (106,106) is the grey fill. The icon starts at 5+102=107, where
         // it is white, and ends before 107+48=155, which is grey again.
         Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(4, 4).ToArgb());
         Assert.Equal(Color.Black.ToArgb(), canvas.GetPixel(5, 5).ToArgb());
         Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), canvas.GetPixel(106, 106).ToArgb());
         // The 48 pixel icon starts at (250-48)/2+0.5 rounded, 102, from the object's corner.
         Assert.Equal(Color.White.ToArgb(), canvas.GetPixel(107, 107).ToArgb());
         Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), canvas.GetPixel(155, 155).ToArgb());

         Bitmap thumb = new Bitmap(100, 60);
         using (Graphics g = Graphics.FromImage(thumb))
         {
            g.Clear(Color.Blue);
            obj.DrawThumbnail(g, 80, 40);
         }
         // The thumbnail is scaled to fill 80 by 40 from the origin: (78,38) is inside and white,
         // and (82,42) is outside and still blue.
         Assert.Equal(Color.White.ToArgb(), thumb.GetPixel(78, 38).ToArgb());
         Assert.Equal(Color.Blue.ToArgb(), thumb.GetPixel(82, 42).ToArgb());
      }

      [Fact]
      public void SaveWritesOneJsonStringThatLoadReadsBack()
      {
         OBJYoutube obj = Host.Create();
         obj.m_content["start"] = 42;

         // Save writes the whole content as one JSON string, so the output is the default text
         // with start changed to 42.
         string saved = Host.Write(obj.Save);
         Assert.Equal(DefaultJson.Replace("\"start\":0", "\"start\":42"), saved);

         OBJYoutube loaded = Host.Create();
         // Load reads the rest of the stream as text and parses it, which gives back the same
         // JSON.
         Assert.True(loaded.Load(new KernFileIO.KernFileIO(new MemoryStream(Encoding.UTF8.GetBytes(saved)))));
         Assert.Equal(saved, JsonMapper.ToJson(loaded.m_content));
      }

      [Fact]
      public void LoadOfTextThatIsNotJsonAnswersFalseAndKeepsTheContent()
      {
         OBJYoutube obj = Host.Create();
         JsonData before = obj.m_content;

         Assert.False(obj.Load(new KernFileIO.KernFileIO(new MemoryStream(Encoding.UTF8.GetBytes("<video src=x>")))));
         // Assert.Same shows that a failed parse leaves the same content instance in place rather
         // than a new or empty one.
         Assert.Same(before, obj.m_content);
      }

      [Fact]
      public void ExportWritesTheCssTheDivsTheStartScriptAndTheMarker()
      {
         OBJYoutube obj = Host.Create();
         int tab = 0;

         // The CSS output is the given rule followed directly by the player class rule, which
         // sizes the player to fill the object's div.
         Assert.Equal("#video1{left:10px;} .youtube-player{ width:100%; height:100%; }",
            Host.Write(f => obj.ExportCSSObject(f, "#video1{left:10px;}", "", "", 1, true, 10, 0, 250, 250)));
         // The outer div takes the object name, and the inner player div takes the name plus
         // "_youtube_iframe".
         Assert.Equal("<div id='video1'><div id='video1_youtube_iframe' class='youtube-player'></div></div>",
            Host.Write(f => obj.ExportHTMLLayoutObjectPre(f, "", "", "", "", ref tab)));
         string script = Host.Write(f => obj.ExportToDHTML(f, "", ""));
         // The video id is taken in the browser by splitting src on "v=". With the defaults,
         // autoplay is false, loop 0, theme dark and rel 0. The script ends by defining the
         // API-ready callback, which evaluates each pushed player creation in turn.
         Assert.StartsWith("var video_id_video1 = 'https://www.youtube.com/watch?v=5nQ6Nnwj2mg'.split('v=')[1];", script);
         Assert.Contains("onYouTubePlayerAPIReady_array.push(\"player_video1 = new YT.Player('video1_youtube_iframe', {videoId: video_id_video1, playerVars: {autoplay: false, loop: 0, start: 0, end: 0, theme: 'dark', rel:0}});\");", script);
         Assert.EndsWith("onYouTubePlayerAPIReady = function() { for (var i=0; i<onYouTubePlayerAPIReady_array.length; i++) {eval(onYouTubePlayerAPIReady_array[i]);}};", script);
         Assert.Equal("Youtube {", obj.SetPageMarkerTag());
      }

      [Fact]
      public void ExportAppliesTheAutoplayLoopTimeThemeAndEscapingRules()
      {
         OBJYoutube obj = Host.Create();
         obj.m_content["src"] = "https://www.youtube.com/watch?v=a'b\"</script>&x=\\";
         obj.m_content["autoplay"] = 1;
         obj.m_content["loop"] = "true";
         // "12.5" exports as 12.5, while "12,5" with a comma exports as 0.
         obj.m_content["start"] = "12.5";
         obj.m_content["end"] = "12,5";
         obj.m_content["theme"] = 1;

         string script = Host.Write(f => obj.ExportToDHTML(f, "", ""));
         Assert.StartsWith("var video_id_video1 = 'https://www.youtube.com/watch?v=a\\u0027b\\u0022\\u003c/script\\u003e\\u0026x=\\u005c'", script);
         // Loop "true" becomes loop 1 and adds a playlist of the same video, and theme 1 becomes
         // 'light'.
         Assert.Contains("playerVars: {autoplay: true, loop: 1, playlist:video_id_video1, start: 12.5, end: 0, theme: 'light', rel:0}", script);

         // A bag stores autoplay as text; "1" still exports as true.
         obj.m_content["autoplay"] = "1";
         // Theme 7 exports as 'dark', the same as the default 0.
         obj.m_content["theme"] = 7;
         Assert.Contains("{autoplay: true, loop: 1,", Host.Write(f => obj.ExportToDHTML(f, "", "")));
         Assert.Contains("theme: 'dark'", Host.Write(f => obj.ExportToDHTML(f, "", "")));
      }

      [Fact]
      public void ThePropertyClassHidesLinkToolTipRollOverAndAction()
      {
         object props = Host.Create().GetPropertyClass();

         Assert.IsType<YoutubePropertyClass>(props);
         // Only properties marked browsable are listed, and none of the four base class properties
         // is among them.
         string[] shown = TypeDescriptor.GetProperties(props, new[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
         Assert.Empty(shown.Intersect(new[] { "Link", "ToolTip", "RollOver", "Event_Action" }));
      }

      [Fact]
      public void CopyFromDeepCopiesTheContent()
      {
         OBJYoutube from = Host.Create();
         from.m_content["start"] = 9;
         OBJYoutube to = Host.Create();

         to.CopyFrom(from);
         // Changing the source after the copy leaves the target at 9, which shows the content was
         // copied and not shared.
         from.m_content["start"] = 10;

         Assert.Equal(9, (int)to.m_content["start"]);
         Assert.Equal(DefaultJson.Replace("\"start\":0", "\"start\":9"), JsonMapper.ToJson(to.m_content));
      }

      [Fact]
      public void APropertyBagOverwritesTheContentWhereItsValuesAreNotEmpty()
      {
         OBJYoutube obj = Host.Create();

         // The bag's vidSrc, startTime, endTime and autoplay go to src, start, end and autoplay
         // and are kept as text. The empty endTime leaves end at 0.
         obj.ApplyPropertyBag(JsonMapper.ToObject("{\"vidSrc\":\"https://www.youtube.com/watch?v=abc\",\"startTime\":\"5\",\"endTime\":\"\",\"autoplay\":\"1\"}"));
         Assert.Equal("{\"src\":\"https://www.youtube.com/watch?v=abc\",\"autoplay\":\"1\",\"loop\":\"false\",\"start\":\"5\",\"end\":0,\"theme\":0}", JsonMapper.ToJson(obj.m_content));

         // A bag whose values are all empty changes nothing.
         obj.ApplyPropertyBag(JsonMapper.ToObject("{\"vidSrc\":\"\",\"startTime\":\"\",\"endTime\":\"\",\"autoplay\":\"\"}"));
         Assert.Equal("{\"src\":\"https://www.youtube.com/watch?v=abc\",\"autoplay\":\"1\",\"loop\":\"false\",\"start\":\"5\",\"end\":0,\"theme\":0}", JsonMapper.ToJson(obj.m_content));

         // The properties page shows the values that the bag stored as text, and edits them.
         TabPage tab = new TabPage();
         obj.ShowTabElement(tab);
         ComboBox autoplay = Host.Find<ComboBox>(tab, "cbxAutoplay");
         // The page turns the text "5" into 5 and the text "1" into index 1. Choosing index 0
         // stores the number 0.
         Assert.Equal(5, Host.Find<NumericUpDown>(tab, "numStartTime").Value);
         Assert.Equal(1, autoplay.SelectedIndex);
         autoplay.SelectedIndex = 0;
         Assert.Equal(0, (int)obj.m_content["autoplay"]);
      }

      [Fact]
      public void TheHostDefaultsAreTheVideoObjects()
      {
         OBJYoutube obj = Host.Create();
         int w = 0, h = 0;
         obj.GetDefaultWH(ref w, ref h);

         Assert.Equal("YouTube", obj.GetPresetName());
         Assert.Equal(new[] { 250, 250 }, new[] { w, h });
         // The object asks for no link, no default mouse events and no default control-bar
         // actions, but it keeps the default visual actions.
         Assert.Equal(0, obj.WantLink());
         Assert.False(obj.WantDefaultMouseEvents());
         Assert.True(obj.WantDefaultVisualActions());
         Assert.False(obj.WantDefaultControlBarActions());
         Assert.True(obj.SupportsApparition);
         Assert.Equal("video1", obj.ObjectName);
      }
   }
}
