/*
 * Gives each thread its own lazily created application, computer and user objects. Every getter
 * builds its instance on first read and returns the same one afterwards. Because the fields are
 * thread-static, a new thread starts with nulls and builds its own copies.
 */
namespace DradaLia.My
{
   internal sealed class MyProject
   {
      /// <summary>
      /// ThreadStatic means a static initializer would run only on the first thread, so each getter
      /// has to check for null itself.
      /// </summary>
      [System.ThreadStatic]
      private static MyApplication application;
      [System.ThreadStatic]
      private static MyComputer computer;
      [System.ThreadStatic]
      private static Microsoft.VisualBasic.ApplicationServices.User user;

      public static MyApplication Application
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (application == null)
            {
               application = new MyApplication();
            }
            return application;
         }
      }

      public static MyComputer Computer
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (computer == null)
            {
               computer = new MyComputer();
            }
            return computer;
         }
      }

      public static Microsoft.VisualBasic.ApplicationServices.User User
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            if (user == null)
            {
               user = new Microsoft.VisualBasic.ApplicationServices.User();
            }
            return user;
         }
      }
   }

   internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
   {
   }

   internal class MyComputer : Microsoft.VisualBasic.Devices.Computer
   {
   }
}
