/*
 * Abstract well-diagram hardware item that leaves identity, depth, diameter and shading-colour
 * members to subclasses, and works out its horizontal and vertical centreline offsets from two
 * cylinders given at construction. The outer offsets follow the containing cylinder, or the
 * enclosed one when no containing cylinder is given. The inner offsets follow only the enclosed
 * cylinder and fall back to the outer offsets when it is absent. A reference that is a pipe gives
 * zero, a tube gives its own offset, and any other node also gives zero.
 */
using FENVITEC.FieldModel.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

namespace FENVITEC.FieldModel.Diagram
{
  public abstract class HardwareItemBase : ModelNode, IHardwareItemModel
  {
    private readonly ICylindricalNode _containingCylinder;
    private readonly ICylindricalNode _enclosedCylinder;

    /// <summary>
    /// Name of the hardware item.
    /// </summary>
    public abstract String Name
    {
      get;
    }

    public abstract String DisplayDimensions { get; }

    /// <summary>
    /// Unique identifier of the hardware item.
    /// </summary>
    public abstract Guid Id { get; }

    /// <summary>
    /// Gets the model's depth top.
    /// </summary>
    public abstract double DepthTop { get; }

    /// <summary>
    /// Gets the model's depth bottom.
    /// </summary>
    public abstract double DepthBottom { get; }

    /// <summary>
    /// Gets the model's inside diameter.
    /// </summary>
    public abstract double DiameterInside { get; }

    /// <summary>
    /// Gets the model's outside diameter.
    /// </summary>
    public abstract double DiameterOutside { get; }

    public double OffsetX
    {
      get
      {
        var centrelineReference = GetOuterFaceCentrelineReference();
        // Pipe is tested before tube, so a node implementing both interfaces yields 0. For
        // example, a containing tube with OffsetX 1.5 yields 1.5, while a containing pipe yields 0
        // whatever the enclosed cylinder is.
        if (centrelineReference == null || centrelineReference is IPipeModel)
        { 
          return 0; 
        }
        else if (centrelineReference is ITubeModel)
        { 
          return (centrelineReference as ITubeModel).OffsetX;
        }
        return 0;
      }
    }

    public double OffsetY
    {
      get
      {
        var centrelineReference = GetOuterFaceCentrelineReference();
        if (centrelineReference == null || centrelineReference is IPipeModel) 
        { 
          return 0; 
        }
        else if (centrelineReference is ITubeModel) 
        { 
          return (centrelineReference as ITubeModel).OffsetY; 
        }
        return 0;
      }
    }

    /// <summary>
    /// The containing cylinder takes precedence; the enclosed one is used only when no containing
    /// cylinder was passed.
    /// </summary>
    private ICylindricalNode GetOuterFaceCentrelineReference()
    {
      return _containingCylinder ?? _enclosedCylinder;
    }

    public double InnerOffsetX
    {
      get
      {
        var centrelineReference = GetInnerFaceCentrelineReference();
        if (centrelineReference == null) 
        {
          // With no enclosed cylinder the inner face shares the outer centreline, so a containing
          // tube at OffsetX 2 also gives InnerOffsetX 2.
          return OffsetX; 
        }
        else if (centrelineReference is IPipeModel) 
        { 
          return 0; 
        }
        else if (centrelineReference is ITubeModel)
        { 
          return (centrelineReference as ITubeModel).OffsetX; 
        }
        return 0;
      }
    }

    public double InnerOffsetY
    {
      get
      {
        var centrelineReference = GetInnerFaceCentrelineReference();

        if (centrelineReference == null)
        {
          return OffsetY;
        }
        else if (centrelineReference is IPipeModel)
        {
          return 0;
        }
        else if (centrelineReference is ITubeModel)            
        { 
          return (centrelineReference as ITubeModel).OffsetY; 
        }
        return 0;
      }
    }

    private ICylindricalNode GetInnerFaceCentrelineReference()
    {
      return _enclosedCylinder; 
    }

    public IEnumerable<ICylindricalNode> SurroundedCylinders
    {
      get; private set;
    }
  
    #region Image Colour

    /// <summary>
    /// Color of the shading on the inner side of the hardware item.
    /// </summary>
    public abstract Color ShadingInnerColor
    {
      get;
    }

    /// <summary>
    /// Color of the shading on the outer side of the hardware item.
    /// </summary>
    public abstract Color ShadingOuterColor
    {
      get;
    }
    #endregion

    public abstract IWellDiagramModel WellDiagram { get; }

    /// <summary>
    /// Any cylinder argument may be null, and the offset properties then fall back as described
    /// instead of failing. The surrounded collection reference is stored as given, not copied.
    /// </summary>
    protected HardwareItemBase(int fieldId, ICylindricalNode containingCylinder, ICylindricalNode enclosedCylinder, IEnumerable<ICylindricalNode> surroundedCylinders)
      : base(fieldId)
    {
      _containingCylinder = containingCylinder;
      _enclosedCylinder = enclosedCylinder;

      this.SurroundedCylinders = surroundedCylinders;
    }
  }
}
