// Stand-in for the host's file library KernFileIO: reads and writes text over a stream.
using System.IO;
using System.Text;

namespace KernFileIO
{
   public class KernFileIO
   {
      private Stream m_stream;

      public KernFileIO(Stream stream)
      {
         m_stream = stream;
      }

      /// <summary>
      /// Writes the text as it is, in UTF-8.
      /// </summary>
      public void WriteString(string str)
      {
         byte[] bytes = new UTF8Encoding(false).GetBytes(str);
         m_stream.Write(bytes, 0, bytes.Length);
      }

      /// <summary>
      /// Reads the rest of the stream, which is what WriteString wrote.
      /// </summary>
      public void LoadStringW(ref string str)
      {
         using (StreamReader reader = new StreamReader(m_stream, new UTF8Encoding(false), false, 1024, true))
         {
            str = reader.ReadToEnd();
         }
      }
   }
}
