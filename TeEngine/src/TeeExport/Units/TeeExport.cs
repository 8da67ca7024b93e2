/*
 * Keeps a shared list of export format classes, registered at runtime. Lookups, dialog filters and
 * single-format saves each create short-lived instances from that list. The class also streams a
 * panel to and from files, sends a file by MAPI mail and reads a help folder from the registry.
 * The static constructor registers Finalization to free the list and hooks WithFileExtension into
 * the HTML graphic loader. Formats must be registered before lookups or filters can see them.
 */
namespace TeeExport.Units {

using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeConst.Units;
using System.Runtime.InteropServices;

public sealed class TeeExport {
  /// <summary>
  /// Stays null until the first RegisterTeeExportFormat call, so every reader checks it for null
  /// first.
  /// </summary>
  public static TTeeExportFormats TeeExportFormats;
  /// <summary>
  /// Cached result of MapiInstalled: -1 means not yet checked, 1 means the library loaded, 0 means
  /// it did not.
  /// </summary>
  internal static int IsMapiInstalled = -1;

  static TeeExport() {
    Borland.Delphi.Units.System.RegisterFinalization(new _FinalizeHandler(Finalization));
    InstallGraphicFileExtension();
  }

  /// <summary>
  /// Matching ignores case and needs the leading dot: ".bmp" matches a format whose FileExtension
  /// is "BMP", since "." + "BMP" equals ".BMP". Returns null when the list is null, nothing
  /// matches, or the matching format has no graphic class; the scan stops at the first match.
  /// </summary>
  public static TGraphic WithFileExtension(string FileExtension) {
    TTeeExportFormat format;
    int last, index;
    TGraphic graphic = null;
    if (TeeExportFormats != null) {
      string extension = SysUtils.UpperCase(FileExtension);
      int first = 0;
      last = TeeExportFormats.Count - 1;
      index = first;
      if (last >= index) {
        // Turns the inclusive last index into an exclusive bound, so the do-while stops right
        // after the final entry.
        ++last;
        do {
          format = TeeExportFormats[index].Create() as TTeeExportFormat;
          try {
            if ("." + SysUtils.UpperCase(format.FileExtension()) == extension) {
              if (format.GraphicClass() != null) {
                graphic = format.GraphicClass().Create() as TGraphic;
              }
              break;
            }
          }
          finally {
            // Each probe instance is freed here, even when the loop is left by break, because
            // finally still runs.
            format.Free();
          }
          ++index;
        } while (index != last);
      }
    }
    return graphic;
  }

  // SAVE and LOAD export functions
  public static void SaveTeeToStream(TCustomTeePanel APanel, TStream AStream) {
    AStream.WriteComponent(APanel);
  }

  public static void SaveTeeToFile(TCustomTeePanel APanel, string AName) {
    TFileStream stream;
    stream = new TFileStream(AName, 0xFFFF);
    try {
      bool wasVisible = APanel.Visible;
      // The component is written with Visible set to true. The earlier value is restored even if
      // writing throws.
      APanel.Visible = true;
      try {
        SaveTeeToStream(APanel, stream);
      }
      finally {
        APanel.Visible = wasVisible;
      }
    }
    finally {
      stream.Free();
    }
  }

  public static void LoadTeeFromStream(ref TCustomTeePanel APanel, TStream AStream) {
    // Reads the stream into the instance that is already passed in, rather than a newly made one.
    AStream.ReadComponent(APanel);
  }

  public static void LoadTeeFromFile(ref TCustomTeePanel APanel, string AName) {
    TFileStream stream;
    stream = new TFileStream(AName, 0);
    try {
      LoadTeeFromStream(ref APanel, stream);
    }
    finally {
      stream.Free();
    }
  }

  internal static string TeeDefaultFilterExtension(string Extension) {
    string result;
    // For "bmp" this gives "(*.bmp)|*.bmp".
    result = "(*." + Extension + ")|*." + Extension;
    return result;
  }

  /// <summary>
  /// Appends each format's filter to whatever Filter the dialog already has, separated by "|". The
  /// filter index starts at 0 for an empty filter or 1 otherwise, and each format adjusts it by
  /// ref. With AItems, each instance is kept as its item's object, under its description with
  /// '&amp;' replaced, instead of being freed.
  /// </summary>
  public static void TeeFillPictureDialog(TSaveDialog ADialog, TCustomTeePanel APanel,
                                          TStrings AItems) {
    if (TeeExportFormats != null) {
      TTeeExportFormat format;
      int last, index, filterIndex;
      if (string.IsNullOrEmpty(ADialog.Filter)) {
        filterIndex = 0;
      } else {
        filterIndex = 1;
      }
      int first = 0;
      last = TeeExportFormats.Count - 1;
      index = first;
      if (last >= index) {
        ++last;
        do {
          format = TeeExportFormats[index].Create() as TTeeExportFormat;
          format.Panel = APanel;
          format.IncFileFilterIndex(ref filterIndex);
          if (!string.IsNullOrEmpty(ADialog.Filter)) {
            ADialog.Filter = ADialog.Filter + "|";
          }
          ADialog.Filter = ADialog.Filter + format.FileFilter();
          if (AItems != null) {
            AItems.AddObject(TeeProcs.Units.TeeProcs.ReplaceChar(format.Description(), '&', '\0'), format);
          }
          else {
            format.Free();
          }
          ++index;
        } while (index != last);
      }
    }
  }

  internal static bool MapiInstalled() {
    int library;
    // Mapi32.dll is loaded at most once; later calls reuse the cached flag.
    if (IsMapiInstalled == -1) {
      library = (int)TeCanvas.Units.TeCanvas.TeeLoadLibrary("Mapi32.dll");
      if (library > 0) {
        IsMapiInstalled = 1;
        TeCanvas.Units.TeCanvas.TeeFreeLibrary((IntPtr)library);
      } else {
        IsMapiInstalled = 0;
      }
    }
    return IsMapiInstalled == 1;
  }

  internal static string LongPathName(string FileName) {
    // Returns the name unchanged.
    return FileName;
  }

  public static void RegisterTeeExportFormat(TTeeExportFormat.ExportFormatClass AFormat) {
    if (TeeExportFormats == null) {
      TeeExportFormats = new TTeeExportFormats();
    }
    TeeExportFormats.Add(AFormat);
  }

  /// <summary>
  /// Does nothing when no format was ever registered.
  /// </summary>
  public static void UnRegisterTeeExportFormat(TTeeExportFormat.ExportFormatClass AFormat) {
    if (TeeExportFormats != null) {
      TeeExportFormats.Remove(AFormat);
    }
  }

  // Export to a file:
  public static void TeeExportSavePanel(TTeeExportFormat.ExportFormatClass AFormat,
                                        TCustomTeePanel APanel) {
    TSaveDialog dialog;
    TTeeExportFormat format;
    // The format is freed whether or not the user confirms; the file is written only when Execute
    // returns true.
    format = AFormat.Create() as TTeeExportFormat;
    try {
      format.Panel = APanel;
      dialog = new TSaveDialog(null);
      try {
        dialog.Filter = format.FileFilter();
        dialog.DefaultExt = format.FileExtension();
        // Adds the overwrite prompt and keeps the dialog's other options.
        dialog.Options = dialog.Options | TOpenOptions.ofOverwritePrompt;
        if (dialog.Execute()) {
          format.SaveToFile(dialog.FileName);
        }
      }
      finally {
        dialog.Free();
      }
    }
    finally {
      format.Free();
    }
  }

  // Email
  // Sends a file by email.

  /// <param name="FileName">
  /// The file to attach.
  /// </param>
  /// <param name="Subject">
  /// Email subject.
  /// </param>
  public static void InternalTeeEmailFile(string FileName, string Subject = "TeeChart") {
    MapiMessage message = new MapiMessage();
    MapiFileDesc fileDesc;
    string fileName;
    uint result;
    fileDesc.ulReserved = 0;
    fileDesc.flFlags = 0;
    fileDesc.nPosition = 0xFFFFFFFF;
    fileName = FileName;
    fileDesc.lpszPathName = fileName;
    fileName = SysUtils.ExtractFileName(FileName);
    fileDesc.lpszFileName = Marshal.StringToBSTR(fileName);
    fileDesc.lpFileType = System.IntPtr.Zero;
    message.ulReserved = 0;
    message.lpszSubject = Subject;
    message.lpszNoteText = "";
    message.lpszMessageType = "";
    message.lpszDateReceived = "";
    message.lpszConversationID = "";
    message.flFlags = 0;
    message.lpOriginator = System.IntPtr.Zero;
    message.nRecipCount = 0;
    message.lpRecips = System.IntPtr.Zero;
    message.nFileCount = 1;
    // lpFiles is a pointer, so the single descriptor is copied into unmanaged memory, which is
    // released after the call in finally.
    IntPtr filesPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MapiFileDesc)));
    try {
      Marshal.StructureToPtr(fileDesc, filesPtr, false);
      message.lpFiles = filesPtr;
      // No recipients are set, so the MAPI compose dialog and logon UI let the user complete the
      // message in a new session.
      result = Mapi.MapiSendMail(System.IntPtr.Zero, (uint)Forms.Application.Handle.ToInt32(), message, Mapi.MAPI_DIALOG | Mapi.MAPI_LOGON_UI | Mapi.MAPI_NEW_SESSION, 0);
    }
    finally {
      Marshal.FreeHGlobal(filesPtr);
    }
    // 0 is success and 1 is the user cancelling, so neither is an error. Any other code is put
    // into the exception message.
    switch (result) {
      case 0: 
      case 1: 
        break;
      default:
        throw new Exception(SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart, new object[] { result }));
    }
  }

  // Access Windows Help file path from Registry
  public static string GetRegistryHelpPath(string HelpFile) {
    TRegistry registry;
    string result = "";
    registry = new TRegistry();
    try {
      registry.RootKey = Windows.HKEY_LOCAL_MACHINE;
      if (registry.OpenKeyReadOnly("SOFTWARE\\Microsoft\\Windows\\Help")) {
        // Joins the folder stored under the help file's name with that name. It returns an empty
        // string when the key cannot be opened.
        result = registry.ReadString(HelpFile) + "\\" + HelpFile;
      }
    }
    finally {
      registry.Free();
    }
    return result;
  }

  /// <summary>
  /// FreeAndNil takes an object by ref, so the list goes through a local and the resulting null is
  /// written back.
  /// </summary>
  public static void Finalization() {
    object formats;
    formats = TeeExportFormats;
    SysUtils.FreeAndNil(ref formats);
    TeeExportFormats = formats as TTeeExportFormats;
  }

  // TGraphic associated with an extension, like '.BMP'.
  // NOTE: If you register a new export format, you need to associate the TGraphic that it
  // uses here.
  public static void InstallGraphicFileExtension() {
    // Lets the HTML unit turn an extension into a TGraphic through the registered export formats.
    TeeHtml.Units.TeeHtml.GraphicFileExtension = new TeeHtml.GraphicLoader(WithFileExtension);
  }
}
}
