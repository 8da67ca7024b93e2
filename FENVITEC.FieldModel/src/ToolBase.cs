/*
 * Base for tool model nodes: the name is set only by subclasses, the image is kept as an ImageBase
 * child node, and the wellbore is found as the WellboreBase parent.
 */
namespace FENVITEC.FieldModel
{
    public abstract class ToolBase : ModelNode, Model.IToolModel
    {
        public ToolBase(int fieldID) : base(fieldID) { }

        #region IToolModel Members

        public virtual string Name
        {
            get;
            protected set;
        }

        public virtual Model.IImageModel Image
        {
            get
            {
                return this.GetChild<ImageBase>();
            }
            protected set
            {
                // Null removes the current image child. Any other value must be an ImageBase, or
                // the cast throws InvalidCastException.
                if (value == null)
                {
                    this.RemoveChild<ImageBase>((ImageBase)this.Image);
                }
                else
                {
                    this.SetChild<ImageBase>((ImageBase)value);
                }
            }
        }

        public virtual Model.IWellboreModel Wellbore
        {
            get
            {
                return this.GetParent<WellboreBase>();
            }
        }
        #endregion
    }
}
