/*
 * Runs the program's main form against a fresh temporary directory and reaches its private members
 * through reflection. The constructor creates the directory and its data subfolder, makes it the
 * process's current directory, then builds the form. Dispose undoes these steps in reverse order.
 * Because the current directory is shared by the whole process, test parallelization is turned off
 * for the assembly.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace stockChartUser.Tests
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// A real FormNew950212, built as Program.Main builds it, in a working directory of its own
    /// (the program reads data/ relative to it); private members are reached through reflection.
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly string oldDirectory = Environment.CurrentDirectory;
        public readonly string Directory;
        public readonly FormNew950212 Form;

        public FormHarness(string userName = "tester")
        {
            Directory = Path.Combine(Path.GetTempPath(), "stockChartUser.Tests." + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Path.Combine(Directory, "data"));
            // Set before the form is built so relative paths it uses resolve here.
            Environment.CurrentDirectory = Directory;
            Form = new FormNew950212(userName, "20160318", 2016, 3, 18, Directory);
        }

        public object Call(string method, params object[] args)
        {
            // Unwrapping rethrows the invoked method's own exception so tests can assert on its
            // type.
            try { return typeof(FormNew950212).GetMethod(method, All).Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the field's value is not a T.
        /// </summary>
        public T Get<T>(string field) { return (T)typeof(FormNew950212).GetField(field, All).GetValue(Form); }

        public void Set(string field, object value) { typeof(FormNew950212).GetField(field, All).SetValue(Form, value); }

        /// <summary>Writes records as the program's .dat files hold them: 64-bit little-endian integers.</summary>
        public void WriteDat(string relativePath, params long[] values)
        {
            string path = Path.Combine(Directory, relativePath);
            // Creates any missing subfolders; three values give a 24-byte file.
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
                foreach (long v in values) w.Write(v);
        }

        public void Dispose()
        {
            Form.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            // An IOException is swallowed, so a directory still in use is left behind rather than
            // failing the test.
            try { System.IO.Directory.Delete(Directory, true); } catch (IOException) { }
        }
    }
}
