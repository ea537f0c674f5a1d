extern alias texmilab;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace TexMiLAB.Tests.TexMiLAB
{
    /// <summary>
    /// Drives TexMiLAB's tool windows the way a user does: a project and resources folder set through the program's
    /// ProjectFolder window, the window's own (private) handlers called on an STA thread, its controls read back.
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// The windows' handlers and controls are private, and Program's folder fields are static,
        /// so every binding is searched.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Sets the program's project folder and resources folder (Program.projectFolder / resourcesPath).</summary>
        public static void UseFolders(string project, string resources)
        {
            new texmilab::TexMiLAB.ProjectFolder().Accept(project, resources);
        }

        /// <summary>Runs the action with the program's project folder set to the given folder (the folder dialogs start
        /// there, so accepting them picks it), then sets the project folder back.</summary>
        public static void WithProjectFolder(string folder, Action action)
        {
            // A static field, so it is read and written with a null instance.
            FieldInfo field = typeof(texmilab::TexMiLAB.ProjectFolder).Assembly.GetType("TexMiLAB.Program").GetField("projectFolder", Any);
            object before = field.GetValue(null);
            // The old value goes back in finally, so later tests see it even when the action
            // throws.
            field.SetValue(null, folder);
            try { action(); }
            finally { field.SetValue(null, before); }
        }

        /// <summary>A new project folder.</summary>
        public static string NewProject()
        {
            string project = Path.Combine(TestFolder.Create(), "project");
            Directory.CreateDirectory(project);
            return project;
        }

        /// <summary>Copies the program's shipped resources folder (003_TexMiLAB/resources) into the given folder.</summary>
        public static void CopyShippedResources(string resources)
        {
            string shipped = Path.Combine(RepositoryRoot(), "003_TexMiLAB", "resources");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                // Drops the shipped folder and its separator, keeping subfolders:
                // "<shipped>/a/b.txt" becomes "<resources>/a/b.txt".
                string target = Path.Combine(resources, file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Overwrites, so copying into a folder that already has the files does not throw.
                File.Copy(file, target, true);
            }
        }

        public static string RepositoryRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory ends with a separator, and without the trim GetDirectoryName would
            // return the same folder again. Past the root, the result is null.
            while (folder != null && !File.Exists(Path.Combine(folder, "TexMiLAB.slnx")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return folder;
        }

        /// <summary>Runs the action on a new STA thread (the windows' thread) and rethrows what it throws.</summary>
        public static void OnUiThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // The windows' async handlers continue on this thread. Mono's WindowsFormsSynchronizationContext posts
                // through one static control, made on the first UI thread of the process (under the test runner, an
                // earlier test's thread that has ended): a control of this thread takes its place.
                // The control before is put back afterwards.
                FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                // The null-conditional calls skip the swap on a runtime whose type has no such
                // field.
                object before = invokeControl?.GetValue(null);
                Control invoker = new Control();
                // Creating the handle ties the control to this thread, so posted continuations run
                // here.
                invoker.CreateControl();
                invokeControl?.SetValue(null, invoker);
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The exception is kept for the caller; one left unhandled on this thread would
                // end the test process.
                try { action(); } catch (Exception e) { error = e; }
                finally { invokeControl?.SetValue(null, before); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Names the windows still open, usually a dialog nobody answered.
            if (!thread.Join(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("The window's thread did not finish; open windows: " +
                    string.Join(" / ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            // Rethrows on the caller's thread with the original stack trace.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Calls a handler of the window (sender: the control named, or the window).</summary>
        public static void Press(object form, string handler, object sender = null)
        {
            Invoke(form, handler, sender ?? form, EventArgs.Empty);
        }

        /// <summary>Calls a method of the window by name, unwrapping the exception it throws.</summary>
        public static object Invoke(object form, string method, params object[] arguments)
        {
            MethodInfo info = form.GetType().GetMethod(method, Any);
            try
            {
                return info.Invoke(form, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Never reached: ExceptionDispatchInfo.Throw does not return, but the compiler
                // needs this to see the catch does not fall through.
                throw;
            }
        }

        /// <summary>A field of the window (its controls are fields).</summary>
        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        /// <summary>Lets pending window messages (timers, async continuations) run until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60, Func<string> state = null)
        {
            // The timeout counts from the call, not from the last change of state.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The window did not finish its work. " + state?.Invoke());
                // Runs timer ticks and posted continuations of this thread; the sleep keeps the
                // loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Starts a stand-in server (stubs/ApiServer) of the test's own, serving the given plugins folder, and
        /// points RENRENIA's service address at it while the action runs.</summary>
        public static void WithServer(string pluginsFolder, Action action)
        {
            // May be null. Setting null back removes the variable again.
            string before = Environment.GetEnvironmentVariable(global::RENRENIA.api.ServiceAddress.Setting);
            using (var server = new ApiServer.Server(pluginsFolder))
            {
                server.Start();
                Environment.SetEnvironmentVariable(global::RENRENIA.api.ServiceAddress.Setting, server.BaseAddress);
                try { action(); }
                finally { Environment.SetEnvironmentVariable(global::RENRENIA.api.ServiceAddress.Setting, before); }
            }
        }

        /// <summary>Puts a file beside the test runner (Application.StartupPath, where the program's own files are read
        /// from) while the action runs; what was there before is put back.</summary>
        public static void WithStartupFile(string name, string content, Action action)
        {
            string path = Path.Combine(Application.StartupPath, name);
            // null marks that no file was there, so the finally deletes instead of restoring.
            string before = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, content);
            try { action(); }
            finally
            {
                if (before == null) File.Delete(path);
                else File.WriteAllText(path, before);
            }
        }
    }
}
