/*
 * Abstract image node whose Tool is resolved through GetParent<ToolBase>, so the result depends on
 * where the image sits in the node tree.
 */
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel
{
  public abstract class ImageBase : DataNodeBase, IImageModel
  {
    protected ImageBase(int fieldID)
      : base(fieldID)
    { }

    public virtual IToolModel Tool
    {
      get
      {
        return this.GetParent<ToolBase>();
      }
    }
  }
}
