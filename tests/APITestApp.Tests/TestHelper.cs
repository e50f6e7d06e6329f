/*
 * Lets tests reach a form's private controls, fields and handlers by name through reflection. It
 * also makes unique temp folders and answers modal dialogs from the message loop's idle event.
 * Parallel test runs are disabled for the assembly because the tests share Application.OpenForms
 * and the Application.Idle event.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace APITestApp.Tests
{
    // Reaches the private members behind a form's buttons, as its event wiring does.
    public static class TestHelper
    {
        /// <summary>
        /// Only instance members are searched, public or not; static members are never found.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static string ModelAssembly
        {
            get { return typeof(TestModels.Order).Assembly.Location; }
        }

        /// <summary>
        /// A field is tried first, then a property. If neither exists, GetProperty returns null and
        /// the call fails with a NullReferenceException.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            var field = target.GetType().GetField(name, All);
            if (field != null) return (T)field.GetValue(target);
            return (T)target.GetType().GetProperty(name, All).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            var field = target.GetType().GetField(name, All);
            if (field != null) field.SetValue(target, value);
            else target.GetType().GetProperty(name, All).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // The method is looked up by name alone, so an overloaded name makes GetMethod
                // throw an AmbiguousMatchException. An exception thrown inside the method is
                // unwrapped from TargetInvocationException, so tests see the real exception type.
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Click(object target, string handler)
        {
            // The target is passed as the sender together with EventArgs.Empty, which matches the
            // usual (object, EventArgs) click handler signature.
            Call(target, handler, target, EventArgs.Empty);
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets its own new
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "apitestapp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    
        // A dialog opened with ShowDialog is handed to onOpen from its own message loop, then closed.
        public static void WithModal<T>(Action<T> onOpen) where T : Form
        {
            EventHandler idle = null;
            // idle is declared first so the lambda can unsubscribe itself. It returns early on
            // idle events that come before the dialog is open. It then detaches before calling
            // onOpen, so it acts on exactly one dialog.
            idle = (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                Application.Idle -= idle;
                onOpen(dialog);
                dialog.Close();
            };
            Application.Idle += idle;
        }
    }
}
