extern alias texmilab;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using TexMiLAB.Tests.SmallPrograms;
using Xunit;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// What the tests of the mining, neural and evaluation windows share: a project of the test's own, a UI thread,
    /// and the windows' private handlers called as their buttons call them.
    /// </summary>
    internal static class FormJobs
    {
        /// <summary>Makes a project folder and a resources folder and makes them the program's folders; returns the project.</summary>
        public static string Project()
        {
            string root = TestFolder.Create();
            string project = Path.Combine(root, "project");
            string resources = Path.Combine(root, "resources");
            Directory.CreateDirectory(resources);
            new texmilab::TexMiLAB.ProjectFolder().Accept(project, resources);
            return project;
        }

        /// <summary>Writes a file of the test (lines joined with new lines) and returns its path.</summary>
        public static string Write(string folder, string name, params string[] lines)
        {
            string file = Path.Combine(folder, name);
            // The last line ends with a newline like the others.
            File.WriteAllText(file, string.Join("\n", lines) + "\n");
            return file;
        }

        /// <summary>Runs the action on an STA thread, as the program's windows run.</summary>
        public static void OnUiThread(Action action)
        {
            Exception error = null;
            // The exception is caught here, because an unhandled one on this thread would end the
            // process.
            Thread thread = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Fails the test instead of hanging when a window never closes.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the window did not close");
            if (error != null) { ExceptionDispatchInfo.Capture(error).Throw(); }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls. Single throws when the name matches none or several.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a private handler of the window, the named control being the sender, with the given dialogs answered.</summary>
        public static void Click(Form form, string handler, string sender, ModalAnswers answers, params string[] paths)
        {
            // Queued before the call, as the handler opens its file dialog while it runs.
            foreach (string path in paths) { answers.QueuePath(path); }
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // Errors come back wrapped in TargetInvocationException.
            method.Invoke(form, new object[] { Find<Control>(form, sender), EventArgs.Empty });
        }

        /// <summary>Calls a private method of the window and returns what it returns.</summary>
        public static object Call(Form form, string name, params object[] arguments)
        {
            return form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, arguments);
        }

        /// <summary>The text the last window read by the answers showed (the result viewer).</summary>
        public static string LastWindow(ModalAnswers answers)
        {
            Assert.True(answers.Windows.Count > 0, "no window opened; messages: " + string.Join(" / ", answers.Messages));
            // Line endings are made "\n" so expected texts are written one way.
            return answers.Windows.Last().Replace("\r\n", "\n");
        }
    }
}
