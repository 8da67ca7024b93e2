/*
 * Runs interactive pick imports into an image pick set from another pick set, curves, a grid or a
 * file, plus a separate import of pick properties from curves. StartImport asks which source to
 * use and hands off to that source's method, which gets an info object from a Display call and
 * passes it to a matching Process step. Each Process step follows one pattern: when showUI is true
 * it shows a wait message and wait cursor, runs the importer, reports the count, and its finally
 * block removes the wait message and restores the cursor. Exceptions are caught and returned
 * inside a PickImportResults instead of being thrown, and a null info returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API;
using Waitmes.Units;
using FENVITEC.IP.ImageAnalysis.Data;
using System.IO;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
  public class PickImporter
  {
    #region Public Static Methods

    /// <summary>
    /// Returns null when targetPickSet is null or the selector returns an unmatched value, so
    /// callers must tell null (nothing ran) apart from a result whose Exception is set.
    /// </summary>
    public static PickImportResults StartImport(IWell targetWell, ImagePickSet targetPickSet, bool showUI, string rootPath)
    {
      if (targetPickSet != null)
      {
        // The selector is displayed whatever showUI is; showUI only governs the wait message,
        // cursor and message boxes in the Process methods.
        PickSetImportSourceSelector.PickImportSource impSource = PickSetImportSourceSelector.Display();

        switch (impSource)
        {
          case PickSetImportSourceSelector.PickImportSource.PickSet:
            return ImportFromOtherPickset(targetWell, targetPickSet, showUI);
          case PickSetImportSourceSelector.PickImportSource.Curves:
            return ImportFromCurves(targetWell, targetPickSet, showUI, rootPath);
          case PickSetImportSourceSelector.PickImportSource.Grid:
            return ImportFromGrid(targetWell, targetPickSet, showUI, rootPath);
          case PickSetImportSourceSelector.PickImportSource.File:
            return ImportFromFile(targetWell, targetPickSet, showUI, rootPath);
          default:
            return null;
        }
      }
      else
        return null;
    }

    /// <summary>
    /// Builds a new list on every call, holding TopRight then BottomRight in that order, so callers
    /// can change it without affecting each other.
    /// </summary>
    public static List<DipOrientator.Orientation> GetImportOrientations()
    {
      List<DipOrientator.Orientation> temp = new List<DipOrientator.Orientation>();
      temp.Add(DipOrientator.Orientation.TopRight);
      temp.Add(DipOrientator.Orientation.BottomRight);
      return temp;
    }
    #endregion
    #region Grid Import

    public static PickImportResults ImportFromGrid(IWell targetWell, ImagePickSet targetPickSet, bool showUI, string rootPath)
    {
      ImportPicksFromGridInfo info = PickImportFromGrid.Display(targetWell, rootPath, targetPickSet);
      return ImportFromGridProcess(info, targetWell, showUI);
    }

    /// <summary>
    /// Needs both info and info.TargetPickSet to be non-null; otherwise it returns null without
    /// showing anything. The target pick set travels inside info, while the well is passed
    /// separately.
    /// </summary>
    public static PickImportResults ImportFromGridProcess(ImportPicksFromGridInfo info, IWell targetWell, bool showUI)
    {
      if (info != null && info.TargetPickSet != null)
      {
        if (showUI)
        {
          Waitmes.Units.Waitmes.DispWaitMessage("Importing picks ...", 0, false, true);
          Cursor.Current = Cursors.WaitCursor;
        }

        try
        {
          int importCount = ImportPicksFromGrid.Import(targetWell, info);

          // This runs inside the try, so the completion box appears while the wait message is
          // still up; the finally block removes it only after the box is closed.
          ImportComplete(importCount, showUI);

          return new PickImportResults(importCount);
        }
        catch (Exception exception)
        {
          // The error box is also shown before the finally block clears the wait message; without
          // UI, the caller learns of the failure only from the returned result.
          if (showUI)
            MessageBox.Show(exception.Message, "Pick Import Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

          return new PickImportResults(exception);
        }
        finally
        {
          if (showUI)
          {
            Waitmes.Units.Waitmes.KillWaitMessage(true);
            Cursor.Current = Cursors.Default;
          }
        }
      }
      else
        return null;
    }
    #endregion
    #region File Import

    public static PickImportResults ImportFromFile(IWell targetWell, ImagePickSet targetPickSet, bool showUI, string rootPath)
    {
        ImportPicksFromFileInfo info = PickImportFromFile.Display(targetWell, rootPath, targetPickSet);
        return ImportFromFileProcess(info, targetWell, showUI);
    }

    /// <summary>
    /// Uses the same null checks and UI sequence as the grid path, but with the file importer.
    /// </summary>
    public static PickImportResults ImportFromFileProcess(ImportPicksFromFileInfo info, IWell targetWell, bool showUI)
    {
        if (info != null && info.TargetPickSet != null)
        {
            if (showUI)
            {
                Waitmes.Units.Waitmes.DispWaitMessage("Importing picks ...", 0, false, true);
                Cursor.Current = Cursors.WaitCursor;
            }

            try
            {
                int importCount = ImportPicksFromFile.Import(targetWell, info);

                ImportComplete(importCount, showUI);

                return new PickImportResults(importCount);
            }
            catch (Exception exception)
            {
                if (showUI)
                    MessageBox.Show(exception.Message, "Pick Import Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return new PickImportResults(exception);
            }
            finally
            {
                if (showUI)
                {
                    Waitmes.Units.Waitmes.KillWaitMessage(true);
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        else
            return null;
    }
    #endregion
    #region Curve Import

    public static PickImportResults ImportFromCurves(IWell targetWell, ImagePickSet targetPickSet, bool showUI, string rootPath)
    {
      ImportPicksFromCurvesInfo info = PickImportFromCurves.Display(targetWell, rootPath, targetPickSet);
      return ImportFromCurvesProcess(info, targetWell, showUI);
    }

    public static PickImportResults ImportFromCurvesProcess(ImportPicksFromCurvesInfo info, IWell targetWell, bool showUI)
    {
      // Unlike the grid and file paths, only info is checked for null here, not its target pick
      // set.
      if (info != null)
      {
        if (showUI)
        {
          Waitmes.Units.Waitmes.DispWaitMessage("Importing picks ...", 0, false, true);
          Cursor.Current = Cursors.WaitCursor;
        }

        try
        {
          // The third argument is always true, whatever showUI is.
          int importCount = ImportPicksFromCurves.Import(targetWell, info, true);

          ImportComplete(importCount, showUI);

          return new PickImportResults(importCount);
        }
        catch (Exception exception)
        {
          if (showUI)
            MessageBox.Show(exception.Message, "Pick Import Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

          return new PickImportResults(exception);
        }
        finally
        {
          if (showUI)
          {
            Waitmes.Units.Waitmes.KillWaitMessage(true);
            Cursor.Current = Cursors.Default;
          }
        }
      }
      else
        return null;
    }

    #endregion
    #region Curve Properties Import

    /// <summary>
    /// Always passes true for showUI, so this path always shows the wait message and any error box.
    /// </summary>
    public static PickImportResults ImportPropertiesFromCurves(IWell targetWell, ImagePickSet targetPickSet, string rootPath)
    {
      ImportPicksPropertiesFromCurvesInfo info = PickPropertiesImportFromCurves.Display(targetWell, rootPath, targetPickSet);
      return ImportPropertiesFromCurvesProcess(info, targetWell, true);
    }

    public static PickImportResults ImportPropertiesFromCurvesProcess(ImportPicksPropertiesFromCurvesInfo info, IWell targetWell, bool showUI)
    {
      if (info != null)
      {
        if (showUI)
        {
          Waitmes.Units.Waitmes.DispWaitMessage("Importing picks properties ...", 0, false, true);
          Cursor.Current = Cursors.WaitCursor;
        }

        try
        {
          // The importer's return value is ignored and ImportComplete is not called, so no
          // completion box appears and the result always reports Complete with a Count of 0.
          ImportPicksPropertiesFromCurves.Import(targetWell, info, true);

          return new PickImportResults(0);
        }
        catch (Exception exception)
        {
          if (showUI)
            MessageBox.Show(exception.Message, "Pick Properties Import Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

          return new PickImportResults(exception);
        }
        finally
        {
          if (showUI)
          {
            Waitmes.Units.Waitmes.KillWaitMessage(true);
            Cursor.Current = Cursors.Default;
          }
        }
      }
      else
        return null;
    }
    #endregion
    #region Other Pickset Import

    /// <summary>
    /// Gathers the dialog info and runs the import in one method; the target pick set goes to the
    /// importer directly rather than through info, and info carries no target pick set check.
    /// </summary>
    public static PickImportResults ImportFromOtherPickset(IWell targetWell, ImagePickSet targetPickSet, bool showUI)
    {
      ImportPicksFromOtherPickSetInfo info = PickImportFromOtherPickSet.Display(targetWell, targetPickSet);

      if (info != null)
      {
        if (showUI)
        {
          Waitmes.Units.Waitmes.DispWaitMessage("Importing picks ...", 0, false, true);
          Cursor.Current = Cursors.WaitCursor;
        }

        try
        {
          // The count returned is the number of picks in the source pick set, and each cloned pick
          // is added to the target. A pick whose ID already exists in the target gets a new Guid
          // rather than replacing the existing pick.
          int importCount = ImportPicksFromOtherPickSet.Import(targetWell, targetPickSet, info);

          ImportComplete(importCount, showUI);

          return new PickImportResults(importCount);
        }
        catch (Exception exception)
        {
          if (showUI)
            MessageBox.Show(exception.Message, "Pick Import Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

          return new PickImportResults(exception);
        }
        finally
        {
          if (showUI)
          {
            Waitmes.Units.Waitmes.KillWaitMessage(true);
            Cursor.Current = Cursors.Default;
          }
        }
      }
      else
        return null;
    }

    #endregion

    #region Private Static Methods

    /// <summary>
    /// Does nothing when showMessages is false. Only a count of exactly 1 uses the singular: 1
    /// gives "1 pick imported.", while 0 gives "0 picks imported." and 3 gives "3 picks imported."
    /// </summary>
    private static void ImportComplete(int importCount, bool showMessages)
    {
      if (showMessages)
      {
        if (importCount == 1)
          MessageBox.Show(importCount.ToString() + " pick imported.", "Pick Import Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
        else
          MessageBox.Show(importCount.ToString() + " picks imported.", "Pick Import Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    #endregion
  }
}
