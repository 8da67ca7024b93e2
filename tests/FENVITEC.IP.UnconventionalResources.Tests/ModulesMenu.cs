using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI.ViewManager;
using Xunit;

namespace FENVITEC.IP.UnconventionalResources.Tests
{
    /// <summary>
    /// The program's Modules menu over part 067's package file, loaded from the System folder as
    /// the program does, on a folder database with an active well; entries open through the view
    /// manager. Dialogs are answered as they open: each answer names the dialog's title, the text
    /// typed into its first box (or null) and the button pressed.
    /// </summary>
    public sealed class ModulesMenu : IDisposable
    {
        readonly FenleVexAPI api;
        readonly IPackageManager packages;
        readonly Timer answers = new Timer { Interval = 50 };
        readonly Queue<string[]> queue = new Queue<string[]>();

        public ModulesMenu(string folder)
        {
            api = new FenleVexAPI(folder);
            var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
            string error;
            Assert.True(connection.CreateDatabase(out error), error);
            IDatabase database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            Assert.True(database.Connect());
            database.NewWell("W-1", true);
            packages = api.GetServiceThrowIfMissing<IPackageManager>();
            packages.UIReady();
            answers.Tick += answer;
            answers.Start();
        }

        public string[] Captions
        {
            get { return packages.Modules.Select(m => m.Caption).ToArray(); }
        }

        /// <summary>Answers the next dialogs, in order.</summary>
        public void Answer(params string[][] dialogs)
        {
            foreach (string[] dialog in dialogs)
                queue.Enqueue(dialog);
        }

        public Form Open(string caption)
        {
            return (Form)ViewManager.ShowForm(packages.Modules.First(m => m.Caption == caption).FormTypeName);
        }

        void answer(object sender, EventArgs e)
        {
            string[] next = queue.Count == 0 ? null : queue.Peek();
            var dialog = next == null ? null : Application.OpenForms.Cast<Form>().Where(f => f.Text == next[0])
                .Select(f => new { Form = f, Button = Find<Button>(f, b => b.Text.Replace("&", "") == next[2]) }).LastOrDefault(d => d.Button != null);
            if (dialog == null)
                return;
            if (next[1] != null)
                Find<ComboBox>(dialog.Form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = next[1];
            queue.Dequeue();
            dialog.Button.PerformClick();
        }

        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T;
                if (found == null || !match(found))
                    found = Find(control, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Dispose()
        {
            answers.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            api.Exit();
        }
    }
}
