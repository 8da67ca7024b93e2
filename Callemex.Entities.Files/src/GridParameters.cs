namespace Callemex.Entities.Files
{
    using System;
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using Callemex.ServiceModel;
    using Callemex.Data.Objects;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [GeneratedCode("Callemex SelfTracking Class", "Visual Studio 2010")]
    public class GridParameters : CallemexObjectWithChangeTracker
    {
        internal static readonly int GridColorBarSize = 260;

        internal static readonly int BufferSize = 898;

        #region Primitive Properties

        private double _minX;

        [DataMember()]
        internal double MinX
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinX"))
                    return (double)ChangeTracker.AttemptedValues["MinX"];
                return _minX;
            }
            set
            {
                if (MinX != value || EntityErrors.HasError("MinX"))
                {
                    EntityErrors.ClearErrors("MinX");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinX", _minX);
                        this.ChangeTracker.ClearAttemptedValue("MinX");
                        _minX = value;
                        this.OnPropertyChanged("MinX");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinX", value);
                        AddEntityError("MinX", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private double _maxX;

        [DataMember()]
        internal double MaxX
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxX"))
                    return (double)ChangeTracker.AttemptedValues["MaxX"];
                return _maxX;
            }
            set
            {
                if (MaxX != value || EntityErrors.HasError("MaxX"))
                {
                    EntityErrors.ClearErrors("MaxX");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxX", _maxX);
                        this.ChangeTracker.ClearAttemptedValue("MaxX");
                        _maxX = value;
                        this.OnPropertyChanged("MaxX");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxX", value);
                        AddEntityError("MaxX", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private double _minY;

        [DataMember()]
        internal double MinY
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinY"))
                    return (double)ChangeTracker.AttemptedValues["MinY"];
                return _minY;
            }
            set
            {
                if (MinY != value || EntityErrors.HasError("MinY"))
                {
                    EntityErrors.ClearErrors("MinY");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinY", _minY);
                        this.ChangeTracker.ClearAttemptedValue("MinY");
                        _minY = value;
                        this.OnPropertyChanged("MinY");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinY", value);
                        AddEntityError("MinY", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private double _maxY;

        [DataMember()]
        internal double MaxY
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxY"))
                    return (double)ChangeTracker.AttemptedValues["MaxY"];
                return _maxY;
            }
            set
            {
                if (MaxY != value || EntityErrors.HasError("MaxY"))
                {
                    EntityErrors.ClearErrors("MaxY");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxY", _maxY);
                        this.ChangeTracker.ClearAttemptedValue("MaxY");
                        _maxY = value;
                        this.OnPropertyChanged("MaxY");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxY", value);
                        AddEntityError("MaxY", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private double _incX;

        [DataMember()]
        internal double IncX
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IncX"))
                    return (double)ChangeTracker.AttemptedValues["IncX"];
                return _incX;
            }
            set
            {
                if (IncX != value || EntityErrors.HasError("IncX"))
                {
                    EntityErrors.ClearErrors("IncX");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("IncX", _incX);
                        this.ChangeTracker.ClearAttemptedValue("IncX");
                        _incX = value;
                        this.OnPropertyChanged("IncX");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("IncX", value);
                        AddEntityError("IncX", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private double _incY;

        [DataMember()]
        internal double IncY
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IncY"))
                    return (double)ChangeTracker.AttemptedValues["IncY"];
                return _incY;
            }
            set
            {
                if (IncY != value || EntityErrors.HasError("IncY"))
                {
                    EntityErrors.ClearErrors("IncY");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("IncY", _incY);
                        this.ChangeTracker.ClearAttemptedValue("IncY");
                        _incY = value;
                        this.OnPropertyChanged("IncY");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("IncY", value);
                        AddEntityError("IncY", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _mapTypeVersion1;

        [DataMember()]
        internal int MapTypeVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MapTypeVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MapTypeVersion1"];
                return _mapTypeVersion1;
            }
            set
            {
                if (MapTypeVersion1 != value || EntityErrors.HasError("MapTypeVersion1"))
                {
                    EntityErrors.ClearErrors("MapTypeVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MapTypeVersion1", _mapTypeVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MapTypeVersion1");
                        _mapTypeVersion1 = value;
                        this.OnPropertyChanged("MapTypeVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MapTypeVersion1", value);
                        AddEntityError("MapTypeVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _mapValueVersion1;

        [DataMember()]
        internal int MapValueVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MapValueVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MapValueVersion1"];
                return _mapValueVersion1;
            }
            set
            {
                if (MapValueVersion1 != value || EntityErrors.HasError("MapValueVersion1"))
                {
                    EntityErrors.ClearErrors("MapValueVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MapValueVersion1", _mapValueVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MapValueVersion1");
                        _mapValueVersion1 = value;
                        this.OnPropertyChanged("MapValueVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MapValueVersion1", value);
                        AddEntityError("MapValueVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _seismicTypeIdVersion1;

        [DataMember()]
        internal int SeismicTypeIdVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("SeismicTypeIdVersion1"))
                    return (int)ChangeTracker.AttemptedValues["SeismicTypeIdVersion1"];
                return _seismicTypeIdVersion1;
            }
            set
            {
                if (SeismicTypeIdVersion1 != value || EntityErrors.HasError("SeismicTypeIdVersion1"))
                {
                    EntityErrors.ClearErrors("SeismicTypeIdVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("SeismicTypeIdVersion1", _seismicTypeIdVersion1);
                        this.ChangeTracker.ClearAttemptedValue("SeismicTypeIdVersion1");
                        _seismicTypeIdVersion1 = value;
                        this.OnPropertyChanged("SeismicTypeIdVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("SeismicTypeIdVersion1", value);
                        AddEntityError("SeismicTypeIdVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _minXVersion1;

        [DataMember()]
        internal int MinXVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinXVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MinXVersion1"];
                return _minXVersion1;
            }
            set
            {
                if (MinXVersion1 != value || EntityErrors.HasError("MinXVersion1"))
                {
                    EntityErrors.ClearErrors("MinXVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinXVersion1", _minXVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MinXVersion1");
                        _minXVersion1 = value;
                        this.OnPropertyChanged("MinXVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinXVersion1", value);
                        AddEntityError("MinXVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _minYVersion1;

        [DataMember()]
        internal int MinYVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinYVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MinYVersion1"];
                return _minYVersion1;
            }
            set
            {
                if (MinYVersion1 != value || EntityErrors.HasError("MinYVersion1"))
                {
                    EntityErrors.ClearErrors("MinYVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinYVersion1", _minYVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MinYVersion1");
                        _minYVersion1 = value;
                        this.OnPropertyChanged("MinYVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinYVersion1", value);
                        AddEntityError("MinYVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _maxXVersion1;

        [DataMember()]
        internal int MaxXVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxXVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MaxXVersion1"];
                return _maxXVersion1;
            }
            set
            {
                if (MaxXVersion1 != value || EntityErrors.HasError("MaxXVersion1"))
                {
                    EntityErrors.ClearErrors("MaxXVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxXVersion1", _maxXVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MaxXVersion1");
                        _maxXVersion1 = value;
                        this.OnPropertyChanged("MaxXVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxXVersion1", value);
                        AddEntityError("MaxXVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _maxYVersion1;

        [DataMember()]
        internal int MaxYVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxYVersion1"))
                    return (int)ChangeTracker.AttemptedValues["MaxYVersion1"];
                return _maxYVersion1;
            }
            set
            {
                if (MaxYVersion1 != value || EntityErrors.HasError("MaxYVersion1"))
                {
                    EntityErrors.ClearErrors("MaxYVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxYVersion1", _maxYVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MaxYVersion1");
                        _maxYVersion1 = value;
                        this.OnPropertyChanged("MaxYVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxYVersion1", value);
                        AddEntityError("MaxYVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _incXVersion1;

        [DataMember()]
        internal int IncXVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IncXVersion1"))
                    return (int)ChangeTracker.AttemptedValues["IncXVersion1"];
                return _incXVersion1;
            }
            set
            {
                if (IncXVersion1 != value || EntityErrors.HasError("IncXVersion1"))
                {
                    EntityErrors.ClearErrors("IncXVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("IncXVersion1", _incXVersion1);
                        this.ChangeTracker.ClearAttemptedValue("IncXVersion1");
                        _incXVersion1 = value;
                        this.OnPropertyChanged("IncXVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("IncXVersion1", value);
                        AddEntityError("IncXVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _incYVersion1;

        [DataMember()]
        internal int IncYVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IncYVersion1"))
                    return (int)ChangeTracker.AttemptedValues["IncYVersion1"];
                return _incYVersion1;
            }
            set
            {
                if (IncYVersion1 != value || EntityErrors.HasError("IncYVersion1"))
                {
                    EntityErrors.ClearErrors("IncYVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("IncYVersion1", _incYVersion1);
                        this.ChangeTracker.ClearAttemptedValue("IncYVersion1");
                        _incYVersion1 = value;
                        this.OnPropertyChanged("IncYVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("IncYVersion1", value);
                        AddEntityError("IncYVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _binCountXVersion1;

        [DataMember()]
        internal int BinCountXVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("BinCountXVersion1"))
                    return (int)ChangeTracker.AttemptedValues["BinCountXVersion1"];
                return _binCountXVersion1;
            }
            set
            {
                if (BinCountXVersion1 != value || EntityErrors.HasError("BinCountXVersion1"))
                {
                    EntityErrors.ClearErrors("BinCountXVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("BinCountXVersion1", _binCountXVersion1);
                        this.ChangeTracker.ClearAttemptedValue("BinCountXVersion1");
                        _binCountXVersion1 = value;
                        this.OnPropertyChanged("BinCountXVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("BinCountXVersion1", value);
                        AddEntityError("BinCountXVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _binCountYVersion1;

        [DataMember()]
        internal int BinCountYVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("BinCountYVersion1"))
                    return (int)ChangeTracker.AttemptedValues["BinCountYVersion1"];
                return _binCountYVersion1;
            }
            set
            {
                if (BinCountYVersion1 != value || EntityErrors.HasError("BinCountYVersion1"))
                {
                    EntityErrors.ClearErrors("BinCountYVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("BinCountYVersion1", _binCountYVersion1);
                        this.ChangeTracker.ClearAttemptedValue("BinCountYVersion1");
                        _binCountYVersion1 = value;
                        this.OnPropertyChanged("BinCountYVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("BinCountYVersion1", value);
                        AddEntityError("BinCountYVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _colorIdVersion1;

        [DataMember()]
        internal int ColorIdVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("ColorIdVersion1"))
                    return (int)ChangeTracker.AttemptedValues["ColorIdVersion1"];
                return _colorIdVersion1;
            }
            set
            {
                if (ColorIdVersion1 != value || EntityErrors.HasError("ColorIdVersion1"))
                {
                    EntityErrors.ClearErrors("ColorIdVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ColorIdVersion1", _colorIdVersion1);
                        this.ChangeTracker.ClearAttemptedValue("ColorIdVersion1");
                        _colorIdVersion1 = value;
                        this.OnPropertyChanged("ColorIdVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ColorIdVersion1", value);
                        AddEntityError("ColorIdVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private float _minValueVersion1;

        [DataMember()]
        internal float MinValueVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinValueVersion1"))
                    return (float)ChangeTracker.AttemptedValues["MinValueVersion1"];
                return _minValueVersion1;
            }
            set
            {
                if (MinValueVersion1 != value || EntityErrors.HasError("MinValueVersion1"))
                {
                    EntityErrors.ClearErrors("MinValueVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinValueVersion1", _minValueVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MinValueVersion1");
                        _minValueVersion1 = value;
                        this.OnPropertyChanged("MinValueVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinValueVersion1", value);
                        AddEntityError("MinValueVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private float _maxValueVersion1;

        [DataMember()]
        internal float MaxValueVersion1
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxValueVersion1"))
                    return (float)ChangeTracker.AttemptedValues["MaxValueVersion1"];
                return _maxValueVersion1;
            }
            set
            {
                if (MaxValueVersion1 != value || EntityErrors.HasError("MaxValueVersion1"))
                {
                    EntityErrors.ClearErrors("MaxValueVersion1");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxValueVersion1", _maxValueVersion1);
                        this.ChangeTracker.ClearAttemptedValue("MaxValueVersion1");
                        _maxValueVersion1 = value;
                        this.OnPropertyChanged("MaxValueVersion1");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxValueVersion1", value);
                        AddEntityError("MaxValueVersion1", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _seismicTypeId;

        [DataMember()]
        internal int SeismicTypeId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("SeismicTypeId"))
                    return (int)ChangeTracker.AttemptedValues["SeismicTypeId"];
                return _seismicTypeId;
            }
            set
            {
                if (SeismicTypeId != value || EntityErrors.HasError("SeismicTypeId"))
                {
                    EntityErrors.ClearErrors("SeismicTypeId");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("SeismicTypeId", _seismicTypeId);
                        this.ChangeTracker.ClearAttemptedValue("SeismicTypeId");
                        _seismicTypeId = value;
                        this.OnPropertyChanged("SeismicTypeId");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("SeismicTypeId", value);
                        AddEntityError("SeismicTypeId", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private DepthType _depthTypeId;

        [DataMember()]
        internal DepthType DepthTypeId
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("DepthTypeId"))
                    return (DepthType)ChangeTracker.AttemptedValues["DepthTypeId"];
                return _depthTypeId;
            }
            set
            {
                if (DepthTypeId != value || EntityErrors.HasError("DepthTypeId"))
                {
                    EntityErrors.ClearErrors("DepthTypeId");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("DepthTypeId", _depthTypeId);
                        this.ChangeTracker.ClearAttemptedValue("DepthTypeId");
                        _depthTypeId = value;
                        this.OnPropertyChanged("DepthTypeId");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("DepthTypeId", value);
                        AddEntityError("DepthTypeId", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _visibility;

        [DataMember()]
        internal int Visibility
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("Visibility"))
                    return (int)ChangeTracker.AttemptedValues["Visibility"];
                return _visibility;
            }
            set
            {
                if (Visibility != value || EntityErrors.HasError("Visibility"))
                {
                    EntityErrors.ClearErrors("Visibility");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("Visibility", _visibility);
                        this.ChangeTracker.ClearAttemptedValue("Visibility");
                        _visibility = value;
                        this.OnPropertyChanged("Visibility");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("Visibility", value);
                        AddEntityError("Visibility", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _algorithm;

        [DataMember()]
        internal int Algorithm
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("Algorithm"))
                    return (int)ChangeTracker.AttemptedValues["Algorithm"];
                return _algorithm;
            }
            set
            {
                if (Algorithm != value || EntityErrors.HasError("Algorithm"))
                {
                    EntityErrors.ClearErrors("Algorithm");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("Algorithm", _algorithm);
                        this.ChangeTracker.ClearAttemptedValue("Algorithm");
                        _algorithm = value;
                        this.OnPropertyChanged("Algorithm");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("Algorithm", value);
                        AddEntityError("Algorithm", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _contourDisplayMode;

        [DataMember()]
        internal int ContourDisplayMode
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("ContourDisplayMode"))
                    return (int)ChangeTracker.AttemptedValues["ContourDisplayMode"];
                return _contourDisplayMode;
            }
            set
            {
                if (ContourDisplayMode != value || EntityErrors.HasError("ContourDisplayMode"))
                {
                    EntityErrors.ClearErrors("ContourDisplayMode");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ContourDisplayMode", _contourDisplayMode);
                        this.ChangeTracker.ClearAttemptedValue("ContourDisplayMode");
                        _contourDisplayMode = value;
                        this.OnPropertyChanged("ContourDisplayMode");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ContourDisplayMode", value);
                        AddEntityError("ContourDisplayMode", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _isVuPAKContourOn;

        [DataMember()]
        internal int IsVuPAKContourOn
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("IsVuPAKContourOn"))
                    return (int)ChangeTracker.AttemptedValues["IsVuPAKContourOn"];
                return _isVuPAKContourOn;
            }
            set
            {
                if (IsVuPAKContourOn != value || EntityErrors.HasError("IsVuPAKContourOn"))
                {
                    EntityErrors.ClearErrors("IsVuPAKContourOn");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("IsVuPAKContourOn", _isVuPAKContourOn);
                        this.ChangeTracker.ClearAttemptedValue("IsVuPAKContourOn");
                        _isVuPAKContourOn = value;
                        this.OnPropertyChanged("IsVuPAKContourOn");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("IsVuPAKContourOn", value);
                        AddEntityError("IsVuPAKContourOn", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _useReliefShading;

        [DataMember()]
        internal int UseReliefShading
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("UseReliefShading"))
                    return (int)ChangeTracker.AttemptedValues["UseReliefShading"];
                return _useReliefShading;
            }
            set
            {
                if (UseReliefShading != value || EntityErrors.HasError("UseReliefShading"))
                {
                    EntityErrors.ClearErrors("UseReliefShading");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("UseReliefShading", _useReliefShading);
                        this.ChangeTracker.ClearAttemptedValue("UseReliefShading");
                        _useReliefShading = value;
                        this.OnPropertyChanged("UseReliefShading");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("UseReliefShading", value);
                        AddEntityError("UseReliefShading", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _sunDirection;

        [DataMember()]
        internal int SunDirection
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("SunDirection"))
                    return (int)ChangeTracker.AttemptedValues["SunDirection"];
                return _sunDirection;
            }
            set
            {
                if (SunDirection != value || EntityErrors.HasError("SunDirection"))
                {
                    EntityErrors.ClearErrors("SunDirection");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("SunDirection", _sunDirection);
                        this.ChangeTracker.ClearAttemptedValue("SunDirection");
                        _sunDirection = value;
                        this.OnPropertyChanged("SunDirection");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("SunDirection", value);
                        AddEntityError("SunDirection", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _sunAngle;

        [DataMember()]
        internal int SunAngle
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("SunAngle"))
                    return (int)ChangeTracker.AttemptedValues["SunAngle"];
                return _sunAngle;
            }
            set
            {
                if (SunAngle != value || EntityErrors.HasError("SunAngle"))
                {
                    EntityErrors.ClearErrors("SunAngle");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("SunAngle", _sunAngle);
                        this.ChangeTracker.ClearAttemptedValue("SunAngle");
                        _sunAngle = value;
                        this.OnPropertyChanged("SunAngle");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("SunAngle", value);
                        AddEntityError("SunAngle", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _verticalExaggeration;

        [DataMember()]
        internal int VerticalExaggeration
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("VerticalExaggeration"))
                    return (int)ChangeTracker.AttemptedValues["VerticalExaggeration"];
                return _verticalExaggeration;
            }
            set
            {
                if (VerticalExaggeration != value || EntityErrors.HasError("VerticalExaggeration"))
                {
                    EntityErrors.ClearErrors("VerticalExaggeration");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("VerticalExaggeration", _verticalExaggeration);
                        this.ChangeTracker.ClearAttemptedValue("VerticalExaggeration");
                        _verticalExaggeration = value;
                        this.OnPropertyChanged("VerticalExaggeration");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("VerticalExaggeration", value);
                        AddEntityError("VerticalExaggeration", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private float _rotatedAngle;

        [DataMember()]
        internal float RotatedAngle
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("RotatedAngle"))
                    return (float)ChangeTracker.AttemptedValues["RotatedAngle"];
                return _rotatedAngle;
            }
            set
            {
                if (RotatedAngle != value || EntityErrors.HasError("RotatedAngle"))
                {
                    EntityErrors.ClearErrors("RotatedAngle");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("RotatedAngle", _rotatedAngle);
                        this.ChangeTracker.ClearAttemptedValue("RotatedAngle");
                        _rotatedAngle = value;
                        this.OnPropertyChanged("RotatedAngle");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("RotatedAngle", value);
                        AddEntityError("RotatedAngle", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _binCountX;

        [DataMember()]
        internal int BinCountX
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("BinCountX"))
                    return (int)ChangeTracker.AttemptedValues["BinCountX"];
                return _binCountX;
            }
            set
            {
                if (BinCountX != value || EntityErrors.HasError("BinCountX"))
                {
                    EntityErrors.ClearErrors("BinCountX");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("BinCountX", _binCountX);
                        this.ChangeTracker.ClearAttemptedValue("BinCountX");
                        _binCountX = value;
                        this.OnPropertyChanged("BinCountX");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("BinCountX", value);
                        AddEntityError("BinCountX", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _binCountY;

        [DataMember()]
        internal int BinCountY
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("BinCountY"))
                    return (int)ChangeTracker.AttemptedValues["BinCountY"];
                return _binCountY;
            }
            set
            {
                if (BinCountY != value || EntityErrors.HasError("BinCountY"))
                {
                    EntityErrors.ClearErrors("BinCountY");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("BinCountY", _binCountY);
                        this.ChangeTracker.ClearAttemptedValue("BinCountY");
                        _binCountY = value;
                        this.OnPropertyChanged("BinCountY");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("BinCountY", value);
                        AddEntityError("BinCountY", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _colorIndex;

        [DataMember()]
        internal int ColorIndex
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("ColorIndex"))
                    return (int)ChangeTracker.AttemptedValues["ColorIndex"];
                return _colorIndex;
            }
            set
            {
                if (ColorIndex != value || EntityErrors.HasError("ColorIndex"))
                {
                    EntityErrors.ClearErrors("ColorIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ColorIndex", _colorIndex);
                        this.ChangeTracker.ClearAttemptedValue("ColorIndex");
                        _colorIndex = value;
                        this.OnPropertyChanged("ColorIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ColorIndex", value);
                        AddEntityError("ColorIndex", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _mapType = -1;

        [DataMember()]
        internal int MapType
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MapType"))
                    return (int)ChangeTracker.AttemptedValues["MapType"];
                return _mapType;
            }
            set
            {
                if (MapType != value || EntityErrors.HasError("MapType"))
                {
                    EntityErrors.ClearErrors("MapType");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MapType", _mapType);
                        this.ChangeTracker.ClearAttemptedValue("MapType");
                        _mapType = value;
                        this.OnPropertyChanged("MapType");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MapType", value);
                        AddEntityError("MapType", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int _mapValue = -1;

        [DataMember()]
        internal int MapValue
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MapValue"))
                    return (int)ChangeTracker.AttemptedValues["MapValue"];
                return _mapValue;
            }
            set
            {
                if (MapValue != value || EntityErrors.HasError("MapValue"))
                {
                    EntityErrors.ClearErrors("MapValue");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MapValue", _mapValue);
                        this.ChangeTracker.ClearAttemptedValue("MapValue");
                        _mapValue = value;
                        this.OnPropertyChanged("MapValue");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MapValue", value);
                        AddEntityError("MapValue", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private float _minValue = float.MaxValue;

        [DataMember()]
        internal float MinValue
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MinValue"))
                    return (float)ChangeTracker.AttemptedValues["MinValue"];
                return _minValue;
            }
            set
            {
                if (MinValue != value || EntityErrors.HasError("MinValue"))
                {
                    EntityErrors.ClearErrors("MinValue");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MinValue", _minValue);
                        this.ChangeTracker.ClearAttemptedValue("MinValue");
                        _minValue = value;
                        this.OnPropertyChanged("MinValue");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MinValue", value);
                        AddEntityError("MinValue", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private float _maxValue = -float.MaxValue;

        [DataMember()]
        internal float MaxValue
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("MaxValue"))
                    return (float)ChangeTracker.AttemptedValues["MaxValue"];
                return _maxValue;
            }
            set
            {
                if (MaxValue != value || EntityErrors.HasError("MaxValue"))
                {
                    EntityErrors.ClearErrors("MaxValue");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("MaxValue", _maxValue);
                        this.ChangeTracker.ClearAttemptedValue("MaxValue");
                        _maxValue = value;
                        this.OnPropertyChanged("MaxValue");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("MaxValue", value);
                        AddEntityError("MaxValue", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private string _gridColorBar = string.Empty;

        [DataMember()]
        internal string GridColorBar
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("GridColorBar"))
                    return (string)ChangeTracker.AttemptedValues["GridColorBar"];
                return _gridColorBar;
            }
            set
            {
                if (GridColorBar != value || EntityErrors.HasError("GridColorBar"))
                {
                    EntityErrors.ClearErrors("GridColorBar");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("GridColorBar", _gridColorBar);
                        this.ChangeTracker.ClearAttemptedValue("GridColorBar");
                        if ((value.Length > GridColorBarSize))
                        {
                            _gridColorBar = value.Substring(0, GridColorBarSize);
                        }
                        else
                        {
                            _gridColorBar = value;
                        }
                        this.OnPropertyChanged("GridColorBar");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("GridColorBar", value);
                        AddEntityError("GridColorBar", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private string _buffer = string.Empty;

        [DataMember()]
        internal string Buffer
        {
            get
            {
                if (ChangeTracker.AttemptedValues.ContainsKey("Buffer"))
                    return (string)ChangeTracker.AttemptedValues["Buffer"];
                return _buffer;
            }
            set
            {
                if (Buffer != value || EntityErrors.HasError("Buffer"))
                {
                    EntityErrors.ClearErrors("Buffer");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("Buffer", _buffer);
                        this.ChangeTracker.ClearAttemptedValue("Buffer");
                        if ((value.Length > BufferSize))
                        {
                            _buffer = value.Substring(0, BufferSize);
                        }
                        else
                        {
                            _buffer = value;
                        }
                        this.OnPropertyChanged("Buffer");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("Buffer", value);
                        AddEntityError("Buffer", ex);
                    }
                    finally
                    {
                        this.OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        #endregion

        #region Navigation Properties

        #endregion

        #region Public Methods

        public GridParameters() :
            base()
        {
            this.ChangeTracker.ChangeTrackingEnabled = true;
            this.SeismicTypeId = -1;
        }
        internal static class PropertyName
        {
            internal const string MinX = "MinX";
            internal const string MaxX = "MaxX";
            internal const string MinY = "MinY";
            internal const string MaxY = "MaxY";
            internal const string IncX = "IncX";
            internal const string IncY = "IncY";
            internal const string MapTypeVersion1 = "MapTypeVersion1";
            internal const string MapValueVersion1 = "MapValueVersion1";
            internal const string SeismicTypeIdVersion1 = "SeismicTypeIdVersion1";
            internal const string MinXVersion1 = "MinXVersion1";
            internal const string MinYVersion1 = "MinYVersion1";
            internal const string MaxXVersion1 = "MaxXVersion1";
            internal const string MaxYVersion1 = "MaxYVersion1";
            internal const string IncXVersion1 = "IncXVersion1";
            internal const string IncYVersion1 = "IncYVersion1";
            internal const string BinCountXVersion1 = "BinCountXVersion1";
            internal const string BinCountYVersion1 = "BinCountYVersion1";
            internal const string ColorIdVersion1 = "ColorIdVersion1";
            internal const string MinValueVersion1 = "MinValueVersion1";
            internal const string MaxValueVersion1 = "MaxValueVersion1";
            internal const string SeismicTypeId = "SeismicTypeId";
            internal const string DepthTypeId = "DepthTypeId";
            internal const string Visibility = "Visibility";
            internal const string Algorithm = "Algorithm";
            internal const string ContourDisplayMode = "ContourDisplayMode";
            internal const string IsVuPAKContourOn = "IsVuPAKContourOn";
            internal const string UseReliefShading = "UseReliefShading";
            internal const string SunDirection = "SunDirection";
            internal const string SunAngle = "SunAngle";
            internal const string VerticalExaggeration = "VerticalExaggeration";
            internal const string RotatedAngle = "RotatedAngle";
            internal const string BinCountX = "BinCountX";
            internal const string BinCountY = "BinCountY";
            internal const string ColorIndex = "ColorIndex";
            internal const string MapType = "MapType";
            internal const string MapValue = "MapValue";
            internal const string MinValue = "MinValue";
            internal const string MaxValue = "MaxValue";
            internal const string GridColorBar = "GridColorBar";
            internal const string Buffer = "Buffer";
            internal static Collection<string> AllPropertyNames = new Collection<string>(new List<string>() {
            MinX,
            MaxX,
            MinY,
            MaxY,
            IncX,
            IncY,
            MapTypeVersion1,
            MapValueVersion1,
            SeismicTypeIdVersion1,
            MinXVersion1,
            MinYVersion1,
            MaxXVersion1,
            MaxYVersion1,
            IncXVersion1,
            IncYVersion1,
            BinCountXVersion1,
            BinCountYVersion1,
            ColorIdVersion1,
            MinValueVersion1,
            MaxValueVersion1,
            SeismicTypeId,
            DepthTypeId,
            Visibility,
            Algorithm,
            ContourDisplayMode,
            IsVuPAKContourOn,
            UseReliefShading,
            SunDirection,
            SunAngle,
            VerticalExaggeration,
            RotatedAngle,
            BinCountX,
            BinCountY,
            ColorIndex,
            MapType,
            MapValue,
            MinValue,
            MaxValue,
            GridColorBar,
            Buffer});
        }

        public GridParameters(string gridColorBar, int mapType, int mapValue, int seismicTypeId, double minX, double minY, double maxX, double maxY, double incX, double incY, int binsX, int binsY, int colorId, float minValue, float maxValue, DepthType depthTypeId, int visibility, int algorithm, int contourDisplayMode, string buffer) : base()
        {
            if ((gridColorBar.Length >= GridParameters.GridColorBarSize))
            {
                throw new System.ArgumentOutOfRangeException("gridColorBar", "gridColorBar cannot be greater than GridColorBarSize");
            }
            if ((buffer.Length >= GridParameters.BufferSize))
            {
                throw new System.ArgumentOutOfRangeException("buffer", "buffer cannot be greater than BufferSize");
            }
            this.GridColorBar = gridColorBar;
            this.MapType = mapType;
            this.MapValue = mapValue;
            this.SeismicTypeId = seismicTypeId;
            this.MinX = minX;
            this.MinY = minY;
            this.MaxX = maxX;
            this.MaxY = maxY;
            this.IncX = incX;
            this.IncY = incY;
            this.BinCountX = binsX;
            this.BinCountY = binsY;
            this.ColorIndex = colorId;
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            this.DepthTypeId = depthTypeId;
            this.Visibility = visibility;
            this.Algorithm = algorithm;
            this.ContourDisplayMode = contourDisplayMode;
            this.Buffer = buffer;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        public override string EntitySetName
        {
            get
            {
                return String.Empty;
            }
        }

        #endregion

        internal static long GridParametersSize
        {
            get
            {
                return ((sizeof(int) * 12) + (sizeof(float) * 2)
                            + GridParameters.GridColorBarSize
                            + (sizeof(int) * 3)
                            + (sizeof(double) * 6)
                            + (sizeof(int) * 3)
                            + (sizeof(float) * 2)
                            + ((sizeof(int) * 10) + (sizeof(float) * 1))
                            + GridParameters.BufferSize);
            }
        }

        public Callemex.Geometry.Box BoundingBox
        {
            get
            {
                return new Callemex.Geometry.Box()
                {
                    UseNonzeroMinimumDimensions = true,
                    X = this.MinX,
                    Y = this.MinY,
                    Z = this.MinValue,
                    Width = this.MaxX - this.MinX,
                    Height = this.MaxY - this.MinY,
                    Depth = this.MaxValue - this.MinValue
                };
            }
        }

        internal void ReadGridParameters(BinaryReader reader)
        {
            this.MapTypeVersion1 = reader.ReadInt32();
            this.MapValueVersion1 = reader.ReadInt32();
            this.SeismicTypeIdVersion1 = reader.ReadInt32();
            this.MinXVersion1 = reader.ReadInt32();
            this.MinYVersion1 = reader.ReadInt32();
            this.MaxXVersion1 = reader.ReadInt32();
            this.MaxYVersion1 = reader.ReadInt32();
            this.IncXVersion1 = reader.ReadInt32();
            this.IncYVersion1 = reader.ReadInt32();
            this.BinCountXVersion1 = reader.ReadInt32();
            this.BinCountYVersion1 = reader.ReadInt32();
            this.ColorIdVersion1 = reader.ReadInt32();
            this.MinValueVersion1 = reader.ReadSingle();
            this.MaxValueVersion1 = reader.ReadSingle();
            byte[] gridColorBarByteArray = reader.ReadBytes(GridParameters.GridColorBarSize);
            this.GridColorBar = GridParameters.AsciiByteArrayToUnicodeString(gridColorBarByteArray, 0, GridParameters.GridColorBarSize);
            this.MapType = reader.ReadInt32();
            this.MapValue = reader.ReadInt32();
            this.SeismicTypeId = reader.ReadInt32();
            this.MinX = reader.ReadDouble();
            this.MinY = reader.ReadDouble();
            this.MaxX = reader.ReadDouble();
            this.MaxY = reader.ReadDouble();
            this.IncX = reader.ReadDouble();
            this.IncY = reader.ReadDouble();
            this.BinCountX = reader.ReadInt32();
            this.BinCountY = reader.ReadInt32();
            this.ColorIndex = reader.ReadInt32();
            this.MinValue = reader.ReadSingle();
            this.MaxValue = reader.ReadSingle();
            int value = reader.ReadInt32();
            this.DepthTypeId = (DepthType)value;
            this.Visibility = reader.ReadInt32();
            this.Algorithm = reader.ReadInt32();
            this.ContourDisplayMode = reader.ReadInt32();
            this.IsVuPAKContourOn = reader.ReadInt32();
            this.UseReliefShading = reader.ReadInt32();
            this.SunDirection = reader.ReadInt32();
            this.SunAngle = reader.ReadInt32();
            this.VerticalExaggeration = reader.ReadInt32();
            this.RotatedAngle = reader.ReadSingle();
            byte[] bufferByteArray = reader.ReadBytes(GridParameters.BufferSize);
            this.Buffer = GridParameters.AsciiByteArrayToUnicodeString(bufferByteArray, 0, GridParameters.BufferSize);
        }

        internal void WriteGridParameters(BinaryWriter writer)
        {
            writer.Write(this.MapTypeVersion1);
            writer.Write(this.MapValueVersion1);
            writer.Write(this.SeismicTypeIdVersion1);
            writer.Write(this.MinXVersion1);
            writer.Write(this.MinYVersion1);
            writer.Write(this.MaxXVersion1);
            writer.Write(this.MaxYVersion1);
            writer.Write(this.IncXVersion1);
            writer.Write(this.IncYVersion1);
            writer.Write(this.BinCountXVersion1);
            writer.Write(this.BinCountYVersion1);
            writer.Write(this.ColorIdVersion1);
            writer.Write(this.MinValueVersion1);
            writer.Write(this.MaxValueVersion1);
            byte[] gdcbar = GridParameters.UnicodeToAsciiByteArray(this.GridColorBar);
            byte[] gridColorBarBytes = new byte[GridParameters.GridColorBarSize];
            gdcbar.CopyTo(gridColorBarBytes, 0);
            writer.Write(gridColorBarBytes);
            writer.Write(this.MapType);
            writer.Write(this.MapValue);
            writer.Write(this.SeismicTypeId);
            writer.Write(this.MinX);
            writer.Write(this.MinY);
            writer.Write(this.MaxX);
            writer.Write(this.MaxY);
            writer.Write(this.IncX);
            writer.Write(this.IncY);
            writer.Write(this.BinCountX);
            writer.Write(this.BinCountY);
            writer.Write(this.ColorIndex);
            writer.Write(this.MinValue);
            writer.Write(this.MaxValue);
            int tmpDepthType = ((int)(this.DepthTypeId));
            writer.Write(tmpDepthType);
            writer.Write(this.Visibility);
            writer.Write(this.Algorithm);
            writer.Write(this.ContourDisplayMode);
            writer.Write(this.IsVuPAKContourOn);
            writer.Write(this.UseReliefShading);
            writer.Write(this.SunDirection);
            writer.Write(this.SunAngle);
            writer.Write(this.VerticalExaggeration);
            writer.Write(this.RotatedAngle);
            byte[] buffer = GridParameters.UnicodeToAsciiByteArray(this.Buffer);
            byte[] bufferBytes = new byte[GridParameters.BufferSize];
            buffer.CopyTo(bufferBytes, 0);
            writer.Write(bufferBytes);
        }

        internal static byte[] UnicodeToAsciiByteArray(string input)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(input);
            return bytes;
        }

        internal static string AsciiByteArrayToUnicodeString(byte[] byteArray, int index, int length)
        {
            string tmp = System.Text.Encoding.ASCII.GetString(byteArray, index, length);
            string[] sss = tmp.Split(new char[] { '\0' }, 2);
            if (sss.Any())
            {
                return sss[0];
            }
            else
            {
                return string.Empty;
            }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}
