using FENVITEC.IP.MontageBuilder.UI;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.MontageModel;
using FENVITEC.IP.Utils;
using Borland.Delphi;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FENVITEC.IP.MontageBuilder {
  /// <summary>
  /// Description of TController.
  /// </summary>
  public class TController {
    /// <summary>
    /// The main form is passed in at construction, so a controller cannot be created before its
    /// window exists.
    /// </summary>
    public TController(TMainform mainForm) {
    }
  }
  
  /// <summary>
  /// Description of TSelectionTool.
  /// </summary>
  public class TSelectionTool : BaseTool, IKeyInput {
    /// <summary>
    /// The selection tool is the only tool here that also implements IKeyInput, so it alone takes
    /// keyboard input through that interface.
    /// </summary>
    public TSelectionTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of BaseTool.
  /// </summary>
  public abstract class BaseTool : ITool {
    /// <summary>
    /// Every tool constructor hands its controller to this base constructor, so setup that all
    /// tools share belongs here rather than in each subclass.
    /// </summary>
    protected BaseTool(TController env) {
    }
  }
  
  /// <summary>
  /// Description of TRectangleUtils.
  /// </summary>
  public class TRectangleUtils {
  }
  
  /// <summary>
  /// Description of TDataReaderWriter.
  /// </summary>
  public class TDataReaderWriter {
  }
  
  /// <summary>
  /// Description of TSelectionZoomTool.
  /// </summary>
  public class TSelectionZoomTool : BaseTool {
    /// <summary>
    /// Like the other tools, this one does nothing of its own at construction and relies on
    /// BaseTool.
    /// </summary>
    public TSelectionZoomTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TLineTool.
  /// </summary>
  public class TLineTool : BaseTool {
    public TLineTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TRectangleTool.
  /// </summary>
  public class TRectangleTool : BaseTool {
    public TRectangleTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TSquareTool.
  /// </summary>
  public class TSquareTool : BaseTool {
    public TSquareTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TCircleTool.
  /// </summary>
  public class TCircleTool : BaseTool {
    public TCircleTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TEllipseTool.
  /// </summary>
  public class TEllipseTool : BaseTool {
    public TEllipseTool(TController env) : base(env) {
    }
  }
  
  /// <summary>
  /// Description of TTextBoxTool.
  /// </summary>
  public class TTextBoxTool : BaseTool {
    public TTextBoxTool(TController env) : base(env) {
    }
  }
}
