/*
 * Shows a modal dialog for one package database folder. CreateDatabase and EditDatabase both go
 * through Ask, which shows the form and reads its fields only after the user confirms. ok_Click is
 * the only place that sets an OK result, and it does so only after checking the folder path. Ask
 * then builds a new PackageDatabase from the trimmed path and the two check boxes, so the database
 * passed in is never changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.DatabaseUpgrader.Upgrade;

namespace FENVITEC.IP.DatabaseUpgrader.UI
{
   /// <summary>
   /// Asks for a database folder of the package and its backup and up-to-date settings. A folder
   /// that the package already holds is refused.
   /// </summary>
   class DatabaseForm : Form
   {
      /// <summary>
      /// The databases whose paths the OK check compares against; for an edit this leaves out the
      /// database being edited.
      /// </summary>
      private readonly IEnumerable<PackageDatabase> otherDatabases;
      private readonly TextBox pathTextBox = new TextBox { Name = "pathTextBox", Location = new Point(12, 30), Width = 360 };
      private readonly CheckBox backupCheckBox = new CheckBox { Name = "backupCheckBox", Text = "Back up the database before upgrading", Location = new Point(12, 64), AutoSize = true };
      private readonly CheckBox saveUpToDateCheckBox = new CheckBox { Name = "saveUpToDateCheckBox", Text = "Save wells that are already up to date", Location = new Point(12, 90), AutoSize = true };

      private DatabaseForm(string title, PackageDatabase database, IEnumerable<PackageDatabase> otherDatabases)
      {
         this.otherDatabases = otherDatabases;
         Text = title;
         Font = new Font("Segoe UI", 9F);
         ClientSize = new Size(470, 160);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;

         var browseButton = new Button { Name = "browseButton", Text = "Browse...", Location = new Point(380, 29), Width = 80 };
         browseButton.Click += browse_Click;
         var okButton = new Button { Name = "okButton", Text = "OK", Location = new Point(300, 124), Width = 75 };
         okButton.Click += ok_Click;
         // Only Cancel carries a DialogResult, so it closes the dialog on its own; OK has none, so
         // the form stays open until ok_Click sets the result.
         var cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Location = new Point(385, 124), Width = 75, DialogResult = DialogResult.Cancel };
         // These let Enter run ok_Click, with its checks, and let Escape cancel.
         AcceptButton = okButton;
         CancelButton = cancelButton;

         Controls.Add(new Label { Text = "Database folder:", Location = new Point(12, 10), AutoSize = true });
         Controls.AddRange(new Control[] { pathTextBox, browseButton, backupCheckBox, saveUpToDateCheckBox, okButton, cancelButton });

         // The fields start from the given database; for CreateDatabase that is an empty path with
         // the default backup and save settings.
         pathTextBox.Text = database.Path;
         backupCheckBox.Checked = database.BackupFiles;
         saveUpToDateCheckBox.Checked = database.SaveUpToDateWells;
      }

      /// <summary>
      /// The new database, or null when the user cancels.
      /// </summary>
      public static PackageDatabase CreateDatabase(IEnumerable<PackageDatabase> databases)
      {
         var database = new PackageDatabase("", PackageDatabase.DefaultBackupState, PackageDatabase.DefaultSaveUpToDateWells);
         return Ask("Add Database", database, databases);
      }

      /// <summary>
      /// A new database with the edited settings, enabled as the old one was, or null when the
      /// user cancels.
      /// </summary>
      public static PackageDatabase EditDatabase(PackageDatabase database, IEnumerable<PackageDatabase> databases)
      {
         // The edited database is left out of the list so that keeping its own path is not refused
         // as already held.
         PackageDatabase edited = Ask("Edit Database", database, databases.Where(d => d != database));
         if (edited != null)
         {
            // Ask returns a new object built only from the form's fields, so the enabled state is
            // carried over here by hand.
            edited.IsEnabled = database.IsEnabled;
         }

         return edited;
      }

      private static PackageDatabase Ask(string title, PackageDatabase database, IEnumerable<PackageDatabase> otherDatabases)
      {
         using (var form = new DatabaseForm(title, database, otherDatabases))
         {
            if (form.ShowDialog() != DialogResult.OK)
            {
               return null;
            }

            // The path is trimmed the same way ok_Click trims it, so the stored path is the one
            // that was checked.
            return new PackageDatabase(form.pathTextBox.Text.Trim(), form.backupCheckBox.Checked, form.saveUpToDateCheckBox.Checked);
         }
      }

      private void browse_Click(object sender, EventArgs e)
      {
         // The folder browser opens at whatever path is typed in, and the typed path changes only
         // if the user picks a folder.
         using (var dialog = new FolderBrowserDialog { Description = "Select the database folder", SelectedPath = pathTextBox.Text })
         {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
               pathTextBox.Text = dialog.SelectedPath;
            }
         }
      }

      private void ok_Click(object sender, EventArgs e)
      {
         string path = pathTextBox.Text.Trim();
         string problem = null;
         if (path.Length == 0)
         {
            problem = "Enter the database folder.";
         }
         else if (otherDatabases.Any(d => d.Path.Equals(path, StringComparison.CurrentCultureIgnoreCase)))
         {
            problem = "The package already holds the database " + path + ".";
         }

         if (problem != null)
         {
            MessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
         else
         {
            // Setting DialogResult closes the modal form, so ShowDialog in Ask returns OK; when
            // there is a problem, the form stays open so the user can correct it.
            DialogResult = DialogResult.OK;
         }
      }
   }
}
