using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace com.ixtevio
{
  /// <summary>
  /// With ClassInterfaceType.None, COM sees this class only through IPointFeature. The wrapper owns
  /// its native object and releases it only in Dispose(true).
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("A feature described by a collection of points.")]
  public partial class PointFeature : IPointFeature, IDisposable
  {
    /// <summary>
    /// Native object released in Dispose(true).
    /// </summary>
    private unsafe galrinia_PointFeature* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PointFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointFeature object.")]
    public unsafe galrinia_PointFeature* pointFeature() {
      // Goes through the virtual unmanaged(), so a subclass override changes the pointer returned
      // here and by op_Implicit.
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PointFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointFeature object.")]
    public unsafe virtual galrinia_PointFeature* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PointFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointFeature pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointFeature object.")]
    public unsafe galrinia_PointFeature* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The native destructor runs only on explicit disposal. With disposing false, nothing is
      // released.
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        unsafe
        {
          // Uses the virtual unmanaged(), so an override also changes which pointer is destroyed.
          galrinia_PointFeature* p = unmanaged();
          if(p!=null) {
            Module1.galrinia_PointFeature_destruct(p,1);
            _unmanaged = null;
          }
        }
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      // Called after the native release, so the runtime skips finalizing an already released
      // object.
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PointFeature

  /// <summary>
  /// A feature described by one or more lines.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("A feature described by one or more lines.")]
  public partial class PolylineFeature : IPolylineFeature, IDisposable
  {
    /// <summary>
    /// Native object released in Dispose(true).
    /// </summary>
    private unsafe galrinia_PolylineFeature* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Returns the number of lines in the polyline.
    /// </summary>
    [Description("Returns the number of lines in the polyline.")]
    public virtual unsafe int getNumLines() {
      // The native count is cast to int and returned with no check here.
      return (int) Module1.galrinia_PolylineFeature_getNumLines(unmanaged());
    }

    /// <summary>
    /// Sets the number of lines in the polyline.
    /// @param numLines Thenumber of lines to be set.
    /// </summary>
    [Description("Sets the number of lines in the polyline.\n @param numLines Thenumber of lines to be set.")]
    public virtual unsafe void setNumLines(int numLines) {
      // In an unchecked context a negative count becomes a large unsigned value, for example -1
      // becomes 4294967295, and that value reaches the native setter.
      Module1.galrinia_PolylineFeature_setNumLines(unmanaged(), (uint) numLines);
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolylineFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineFeature object.")]
    public unsafe galrinia_PolylineFeature* polylineFeature() {
      // Returns the same pointer as the virtual unmanaged().
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolylineFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineFeature object.")]
    public unsafe virtual galrinia_PolylineFeature* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PolylineFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineFeature pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineFeature object.")]
    public unsafe galrinia_PolylineFeature* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        unsafe
        {
          // The pointer comes from the virtual unmanaged(), so an override decides what is
          // destroyed.
          galrinia_PolylineFeature* p = unmanaged();
          if(p!=null) {
            Module1.galrinia_PolylineFeature_destruct(p,1);
            _unmanaged = null;
          }
        }
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      // Called after the native release, so no finalization is requested for this object.
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PolylineFeature

  /// <summary>
  /// A PolygonalArea is a connected region that is bounded by non-intersecting closed boundaries.
  /// The sequence of vertices comprising the outermost boundary are to be placed into the outerBoundary.
  /// The innerBoundaries contains a set of sequences of vertices comprising the inner boundaries of each vertex.
  /// Generally the boundaries are considered part of the polygon. A vertex that is exactly on the boundary is normally considered in.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("A PolygonalArea is a connected region that is bounded by non-intersecting closed boundaries.\nThe sequence of vertices comprising the outermost boundary are to be placed into the outerBoundary.\nThe innerBoundaries contains a set of sequences of vertices comprising the inner boundaries of each vertex.\nGenerally the boundaries are considered part of the polygon. A vertex that is exactly on the boundary is normally considered in.")]
  public partial class PolygonalArea2d : IPolygonalArea2d, IDisposable
  {
    /// <summary>
    /// Native object released in Dispose(true).
    /// </summary>
    private unsafe galrinia_PolygonalArea2d* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Returns the number of inner boundaries in the polygonal area.
    /// </summary>
    [Description("Returns the number of inner boundaries in the polygonal area.")]
    public virtual unsafe int getNumInnerBoundaries() {
      // The native count is cast to int and returned with no check here.
      return (int) Module1.galrinia_PolygonalArea2d_getNumInnerBoundaries(unmanaged());
    }

    /// <summary>
    /// Sets the number of inner boundaries in the polygonal area.
    /// </summary>
    [Description("Sets the number of inner boundaries in the polygonal area.")]
    public virtual unsafe void setNumInnerBoundaries(int numInnerBoundaries) {
      // As with setNumLines, a negative argument wraps in an unchecked context, for example -2
      // becomes 4294967294.
      Module1.galrinia_PolygonalArea2d_setNumInnerBoundaries(unmanaged(), (uint) numInnerBoundaries);
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2d object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2d pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2d object.")]
    public unsafe galrinia_PolygonalArea2d* polygonalArea2d() {
      // Returns the same pointer as the virtual unmanaged().
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2d object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2d pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2d object.")]
    public unsafe virtual galrinia_PolygonalArea2d* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PolygonalArea2d object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2d pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2d object.")]
    public unsafe galrinia_PolygonalArea2d* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        unsafe
        {
          // Destroys whatever the virtual unmanaged() returns.
          galrinia_PolygonalArea2d* p = unmanaged();
          if(p!=null) {
            Module1.galrinia_PolygonalArea2d_destruct(p,1);
            _unmanaged = null;
          }
        }
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PolygonalArea2d

  /// <summary>
  /// An areal feature, described using polygons.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description(@"An areal feature, described using polygons.")]
  public partial class PolygonalArea2dFeature : IPolygonalArea2dFeature, IDisposable
  {
    /// <summary>
    /// Native object released in Dispose(true).
    /// </summary>
    private unsafe galrinia_PolygonalArea2dFeature* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2dFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.")]
    public unsafe galrinia_PolygonalArea2dFeature* polygonalArea2dFeature() {
      // Returns the same pointer as the virtual unmanaged().
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2dFeature pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.")]
    public unsafe virtual galrinia_PolygonalArea2dFeature* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolygonalArea2dFeature pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolygonalArea2dFeature object.")]
    public unsafe galrinia_PolygonalArea2dFeature* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        unsafe
        {
          // Destroys whatever the virtual unmanaged() returns.
          galrinia_PolygonalArea2dFeature* p = unmanaged();
          if(p!=null) {
            Module1.galrinia_PolygonalArea2dFeature_destruct(p,1);
            _unmanaged = null;
          }
        }
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PolygonalArea2dFeature

  /// <summary>
  /// A structure for describing a layer with multiple point features.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("A structure for describing a layer with multiple point features.")]
  public partial class PointLayer : IPointLayer, IDisposable
  {
    /// <summary>
    /// Released by destruct(), which skips the native call when this pointer is null.
    /// </summary>
    private unsafe galrinia_PointLayer* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Default destructor.
    /// </summary>
    [Description("Default destructor.")]
    private unsafe void destruct() {
      // Reads the field once into a local, so the null check and the native call use the same
      // value.
      galrinia_PointLayer* p=_unmanaged;
      void* nothing;
      // Only a non-null pointer reaches the native destructor. A null pointer means there is
      // nothing to release.
      if(p!=null) {
        nothing = Module1.galrinia_PointLayer_destruct(p,1);
        _unmanaged = null;
      }
      else
        nothing=null;
    }

    /// <summary>
    /// Sets the coordinate system of the layer.
    /// @param coordSystem The coordinate system to be set.
    /// </summary>
    [Description("Sets the coordinate system of the layer.\n@param coordSystem The coordinate system to be set.")]
    public virtual unsafe void setCoordinateSystem(CoordSystem coordSystem) {
      // coordSystem.unmanaged() is called on the argument, so passing null throws
      // NullReferenceException before any native call.
      Module1.galrinia_PointLayer_setCoordinateSystem(unmanaged(), coordSystem.unmanaged());
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PointLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointLayer pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointLayer object.")]
    public unsafe galrinia_PointLayer* pointLayer() {
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PointLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointLayer pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointLayer object.")]
    public unsafe virtual galrinia_PointLayer* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PointLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PointLayer pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PointLayer object.")]
    public unsafe galrinia_PointLayer* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Unlike the feature classes, disposal here goes through destruct(), which handles a null
      // pointer.
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        destruct();
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PointLayer

  /// <summary>
  /// A structure for describing a layer with multiple polyline features.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [Description("A structure for describing a layer with multiple polyline features.")]
  public partial class PolylineLayer : IPolylineLayer, IDisposable
  {
    /// <summary>
    /// Released by destruct(), which skips the native call when this pointer is null.
    /// </summary>
    private unsafe galrinia_PolylineLayer* _unmanaged;

    #region C++ exports

    /// <summary>
    /// Default destructor.
    /// </summary>
    [Description("Default destructor.")]
    private unsafe void destruct() {
      // Reads the field once into a local, so the null check and the native call use the same
      // value.
      galrinia_PolylineLayer* p=_unmanaged;
      void* nothing;
      // Only a non-null pointer reaches the native destructor. A null pointer means there is
      // nothing to release.
      if(p!=null) {
        nothing = Module1.galrinia_PolylineLayer_destruct(p,1);
        _unmanaged = null;
      }
      else
        nothing=null;
    }

    /// <summary>
    /// Sets the coordinate system of the layer.
    /// @param coordSystem The coordinate system to be set.
    /// </summary>
    [Description("Sets the coordinate system of the layer.\n@param coordSystem The coordinate system to be set.")]
    public virtual unsafe void setCoordinateSystem(CoordSystem coordSystem) {
      // Passing a null coordSystem throws NullReferenceException before the native setter is
      // reached.
      Module1.galrinia_PolylineLayer_setCoordinateSystem(unmanaged(), coordSystem.unmanaged());
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolylineLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineLayer pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineLayer object.")]
    public unsafe galrinia_PolylineLayer* polylineLayer() {
      return unmanaged();
    }

    /// <summary>
    /// Returns the pointer to the (unmanaged) wrapped galrinia_PolylineLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineLayer pointer.</returns>
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineLayer object.")]
    public unsafe virtual galrinia_PolylineLayer* unmanaged() {
      return _unmanaged;
    }

    /// <summary>
    /// Implicit conversion operator overload to return the pointer 
    /// to the (unmanaged) wrapped galrinia_PolylineLayer object.
    /// </summary>
    /// <returns>The unmanaged wrapped galrinia_PolylineLayer pointer.</returns>
    [SpecialName]
    [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineLayer object.")]
    public unsafe galrinia_PolylineLayer* op_Implicit() {
      return unmanaged();
    }

    /// <summary>
    /// Destructor
    /// </summary>
    /// <param name="disposing">bool value for C++ code</param>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Goes through destruct(), so disposing a wrapper with a null pointer makes no native call.
      if(disposing) {
        // dispose managed code
        // call unmanaged destructor
        destruct();
      }
    }

    /// <summary>
    /// Must be called by user.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      // Called after the native release, so the runtime skips finalizing this object.
      GC.SuppressFinalize(this);
    }
    #endregion
  } //End of PolylineLayer
} //End of namespace
