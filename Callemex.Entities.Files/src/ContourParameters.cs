using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows;
using Callemex.Data.Objects;
using Callemex.Data;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Callemex.Entities.Files
{
    [Serializable()]
    [GeneratedCode("Callemex SelfTracking Class", "Visual Studio 2010")]
    internal class ContourParameters : CallemexObjectWithChangeTracker
    {
		internal
        static readonly int ContourParametersLength = 92;
		
		internal 
		void ReadContourParameters(BinaryReader reader)
		{
			if(reader == null)
			{
				return;
			}
			
			Garbage = reader.ReadInt32();
			ContourInterval = reader.ReadSingle();
			ContourMax = reader.ReadSingle();
			ContourMin = reader.ReadSingle();
			GridInterval = reader.ReadSingle();
			GradCutoff = reader.ReadSingle();
			ProjectionIndex = reader.ReadInt32();
			ContourIncrementAnnotation = reader.ReadInt32();
			DisplayBold = reader.ReadInt32();
			AnnotationFrequency = reader.ReadSingle();
			DigitAnnotationCount = reader.ReadInt32();
			AnnotationCharSize = reader.ReadSingle();
			PolygonFlags = reader.ReadSingle();
			FontIndex = reader.ReadInt32();
			Smooth = reader.ReadInt32();
			ColorIndex = reader.ReadInt32();
			LineWidth = reader.ReadInt32();
			BoldLineWidth = reader.ReadInt32();
			Style = reader.ReadInt32();
			HachureLength = reader.ReadSingle();
			HachureSpacing = reader.ReadSingle();
			HachureOption = reader.ReadInt32();
			HachureDataType = reader.ReadInt32();
		}
		
		internal 
		void WriteContourParameters(BinaryWriter writer)
		{
			if(writer == null)
				return;
			
			writer.Write(Garbage);
			writer.Write(ContourInterval);
			writer.Write(ContourMax);
			writer.Write(ContourMin);
			writer.Write(GridInterval);
			writer.Write(GradCutoff);
			writer.Write(ProjectionIndex);
			writer.Write(ContourIncrementAnnotation);
			writer.Write(DisplayBold);
			writer.Write(AnnotationFrequency);
			writer.Write(DigitAnnotationCount);
			writer.Write(AnnotationCharSize);
			writer.Write(PolygonFlags);
			writer.Write(FontIndex);
			writer.Write(Smooth);
			writer.Write(ColorIndex);
			writer.Write(LineWidth);
			writer.Write(BoldLineWidth);
			writer.Write(Style);
			writer.Write(HachureLength);
			writer.Write(HachureSpacing);
			writer.Write(HachureOption);
			writer.Write(HachureDataType);
		}
    	
        #region Primitive Properties
        int _garbage;
        [DataMember()]
        internal int Garbage
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("Garbage"))
                {
                    return _garbage;
                }
                return (int)ChangeTracker.AttemptedValues["Garbage"];
            }
            set
            {
                if (Garbage != value || EntityErrors.HasError("Garbage"))
                {
                    EntityErrors.ClearErrors("Garbage");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("Garbage", _garbage);
                        ChangeTracker.ClearAttemptedValue("Garbage");
                        _garbage = value;
                        OnPropertyChanged("Garbage");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("Garbage", value);
                        AddEntityError("Garbage", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _contourInterval;
        [DataMember()]
        internal float ContourInterval
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ContourInterval"))
                {
                    return _contourInterval;
                }
                return (float)ChangeTracker.AttemptedValues["ContourInterval"];
            }
            set
            {
                if (ContourInterval != value || EntityErrors.HasError("ContourInterval"))
                {
                    EntityErrors.ClearErrors("ContourInterval");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ContourInterval", _contourInterval);
                        ChangeTracker.ClearAttemptedValue("ContourInterval");
                        _contourInterval = value;
                        OnPropertyChanged("ContourInterval");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ContourInterval", value);
                        AddEntityError("ContourInterval", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _contourMax;
        [DataMember()]
        internal float ContourMax
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ContourMax"))
                {
                    return _contourMax;
                }
                return (float)ChangeTracker.AttemptedValues["ContourMax"];
            }
            set
            {
                if (ContourMax != value || EntityErrors.HasError("ContourMax"))
                {
                    EntityErrors.ClearErrors("ContourMax");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ContourMax", _contourMax);
                        ChangeTracker.ClearAttemptedValue("ContourMax");
                        _contourMax = value;
                        OnPropertyChanged("ContourMax");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ContourMax", value);
                        AddEntityError("ContourMax", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _contourMin;
        [DataMember()]
        internal float ContourMin
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ContourMin"))
                {
                    return _contourMin;
                }
                return (float)ChangeTracker.AttemptedValues["ContourMin"];
            }
            set
            {
                if (ContourMin != value || EntityErrors.HasError("ContourMin"))
                {
                    EntityErrors.ClearErrors("ContourMin");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ContourMin", _contourMin);
                        ChangeTracker.ClearAttemptedValue("ContourMin");
                        _contourMin = value;
                        OnPropertyChanged("ContourMin");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ContourMin", value);
                        AddEntityError("ContourMin", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _gridInterval;
        [DataMember()]
        internal float GridInterval
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("GridInterval"))
                {
                    return _gridInterval;
                }
                return (float)ChangeTracker.AttemptedValues["GridInterval"];
            }
            set
            {
                if (GridInterval != value || EntityErrors.HasError("GridInterval"))
                {
                    EntityErrors.ClearErrors("GridInterval");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("GridInterval", _gridInterval);
                        ChangeTracker.ClearAttemptedValue("GridInterval");
                        _gridInterval = value;
                        OnPropertyChanged("GridInterval");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("GridInterval", value);
                        AddEntityError("GridInterval", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _gradCutoff;
        [DataMember()]
        internal float GradCutoff
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("GradCutoff"))
                {
                    return _gradCutoff;
                }
                return (float)ChangeTracker.AttemptedValues["GradCutoff"];
            }
            set
            {
                if (GradCutoff != value || EntityErrors.HasError("GradCutoff"))
                {
                    EntityErrors.ClearErrors("GradCutoff");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("GradCutoff", _gradCutoff);
                        ChangeTracker.ClearAttemptedValue("GradCutoff");
                        _gradCutoff = value;
                        OnPropertyChanged("GradCutoff");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("GradCutoff", value);
                        AddEntityError("GradCutoff", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _projectionIndex;
        [DataMember()]
        internal int ProjectionIndex
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ProjectionIndex"))
                {
                    return _projectionIndex;
                }
                return (int)ChangeTracker.AttemptedValues["ProjectionIndex"];
            }
            set
            {
                if (ProjectionIndex != value || EntityErrors.HasError("ProjectionIndex"))
                {
                    EntityErrors.ClearErrors("ProjectionIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ProjectionIndex", _projectionIndex);
                        ChangeTracker.ClearAttemptedValue("ProjectionIndex");
                        _projectionIndex = value;
                        OnPropertyChanged("ProjectionIndex");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ProjectionIndex", value);
                        AddEntityError("ProjectionIndex", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _contourIncrementAnnotation;
        [DataMember()]
        internal int ContourIncrementAnnotation
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ContourIncrementAnnotation"))
                {
                    return _contourIncrementAnnotation;
                }
                return (int)ChangeTracker.AttemptedValues["ContourIncrementAnnotation"];
            }
            set
            {
                if (ContourIncrementAnnotation != value || EntityErrors.HasError("ContourIncrementAnnotation"))
                {
                    EntityErrors.ClearErrors("ContourIncrementAnnotation");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ContourIncrementAnnotation", _contourIncrementAnnotation);
                        ChangeTracker.ClearAttemptedValue("ContourIncrementAnnotation");
                        _contourIncrementAnnotation = value;
                        OnPropertyChanged("ContourIncrementAnnotation");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ContourIncrementAnnotation", value);
                        AddEntityError("ContourIncrementAnnotation", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _displayBold;
        [DataMember()]
        internal int DisplayBold
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("DisplayBold"))
                {
                    return _displayBold;
                }
                return (int)ChangeTracker.AttemptedValues["DisplayBold"];
            }
            set
            {
                if (DisplayBold != value || EntityErrors.HasError("DisplayBold"))
                {
                    EntityErrors.ClearErrors("DisplayBold");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("DisplayBold", _displayBold);
                        ChangeTracker.ClearAttemptedValue("DisplayBold");
                        _displayBold = value;
                        OnPropertyChanged("DisplayBold");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("DisplayBold", value);
                        AddEntityError("DisplayBold", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _annotationFrequency;
        [DataMember()]
        internal float AnnotationFrequency
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("AnnotationFrequency"))
                {
                    return _annotationFrequency;
                }
                return (float)ChangeTracker.AttemptedValues["AnnotationFrequency"];
            }
            set
            {
                if (AnnotationFrequency != value || EntityErrors.HasError("AnnotationFrequency"))
                {
                    EntityErrors.ClearErrors("AnnotationFrequency");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("AnnotationFrequency", _annotationFrequency);
                        ChangeTracker.ClearAttemptedValue("AnnotationFrequency");
                        _annotationFrequency = value;
                        OnPropertyChanged("AnnotationFrequency");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("AnnotationFrequency", value);
                        AddEntityError("AnnotationFrequency", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _digitAnnotationCount;
        [DataMember()]
        internal int DigitAnnotationCount
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("DigitAnnotationCount"))
                {
                    return _digitAnnotationCount;
                }
                return (int)ChangeTracker.AttemptedValues["DigitAnnotationCount"];
            }
            set
            {
                if (DigitAnnotationCount != value || EntityErrors.HasError("DigitAnnotationCount"))
                {
                    EntityErrors.ClearErrors("DigitAnnotationCount");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("DigitAnnotationCount", _digitAnnotationCount);
                        ChangeTracker.ClearAttemptedValue("DigitAnnotationCount");
                        _digitAnnotationCount = value;
                        OnPropertyChanged("DigitAnnotationCount");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("DigitAnnotationCount", value);
                        AddEntityError("DigitAnnotationCount", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _annotationCharSize;
        [DataMember()]
        internal float AnnotationCharSize
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("AnnotationCharSize"))
                {
                    return _annotationCharSize;
                }
                return (float)ChangeTracker.AttemptedValues["AnnotationCharSize"];
            }
            set
            {
                if (AnnotationCharSize != value || EntityErrors.HasError("AnnotationCharSize"))
                {
                    EntityErrors.ClearErrors("AnnotationCharSize");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("AnnotationCharSize", _annotationCharSize);
                        ChangeTracker.ClearAttemptedValue("AnnotationCharSize");
                        _annotationCharSize = value;
                        OnPropertyChanged("AnnotationCharSize");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("AnnotationCharSize", value);
                        AddEntityError("AnnotationCharSize", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _polygonFlags;
        [DataMember()]
        internal float PolygonFlags
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("PolygonFlags"))
                {
                    return _polygonFlags;
                }
                return (float)ChangeTracker.AttemptedValues["PolygonFlags"];
            }
            set
            {
                if (PolygonFlags != value || EntityErrors.HasError("PolygonFlags"))
                {
                    EntityErrors.ClearErrors("PolygonFlags");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("PolygonFlags", _polygonFlags);
                        ChangeTracker.ClearAttemptedValue("PolygonFlags");
                        _polygonFlags = value;
                        OnPropertyChanged("PolygonFlags");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("PolygonFlags", value);
                        AddEntityError("PolygonFlags", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _fontIndex;
        [DataMember()]
        internal int FontIndex
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("FontIndex"))
                {
                    return _fontIndex;
                }
                return (int)ChangeTracker.AttemptedValues["FontIndex"];
            }
            set
            {
                if (FontIndex != value || EntityErrors.HasError("FontIndex"))
                {
                    EntityErrors.ClearErrors("FontIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("FontIndex", _fontIndex);
                        ChangeTracker.ClearAttemptedValue("FontIndex");
                        _fontIndex = value;
                        OnPropertyChanged("FontIndex");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("FontIndex", value);
                        AddEntityError("FontIndex", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _smooth;
        [DataMember()]
        internal int Smooth
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("Smooth"))
                {
                    return _smooth;
                }
                return (int)ChangeTracker.AttemptedValues["Smooth"];
            }
            set
            {
                if (Smooth != value || EntityErrors.HasError("Smooth"))
                {
                    EntityErrors.ClearErrors("Smooth");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("Smooth", _smooth);
                        ChangeTracker.ClearAttemptedValue("Smooth");
                        _smooth = value;
                        OnPropertyChanged("Smooth");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("Smooth", value);
                        AddEntityError("Smooth", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _colorIndex;
        [DataMember()]
        internal int ColorIndex
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("ColorIndex"))
                {
                    return _colorIndex;
                }
                return (int)ChangeTracker.AttemptedValues["ColorIndex"];
            }
            set
            {
                if (ColorIndex != value || EntityErrors.HasError("ColorIndex"))
                {
                    EntityErrors.ClearErrors("ColorIndex");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("ColorIndex", _colorIndex);
                        ChangeTracker.ClearAttemptedValue("ColorIndex");
                        _colorIndex = value;
                        OnPropertyChanged("ColorIndex");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("ColorIndex", value);
                        AddEntityError("ColorIndex", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _lineWidth;
        [DataMember()]
        internal int LineWidth
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("LineWidth"))
                {
                    return _lineWidth;
                }
                return (int)ChangeTracker.AttemptedValues["LineWidth"];
            }
            set
            {
                if (LineWidth != value || EntityErrors.HasError("LineWidth"))
                {
                    EntityErrors.ClearErrors("LineWidth");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("LineWidth", _lineWidth);
                        ChangeTracker.ClearAttemptedValue("LineWidth");
                        _lineWidth = value;
                        OnPropertyChanged("LineWidth");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("LineWidth", value);
                        AddEntityError("LineWidth", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _boldLineWidth;
        [DataMember()]
        internal int BoldLineWidth
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("BoldLineWidth"))
                {
                    return _boldLineWidth;
                }
                return (int)ChangeTracker.AttemptedValues["BoldLineWidth"];
            }
            set
            {
                if (BoldLineWidth != value || EntityErrors.HasError("BoldLineWidth"))
                {
                    EntityErrors.ClearErrors("BoldLineWidth");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("BoldLineWidth", _boldLineWidth);
                        ChangeTracker.ClearAttemptedValue("BoldLineWidth");
                        _boldLineWidth = value;
                        OnPropertyChanged("BoldLineWidth");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("BoldLineWidth", value);
                        AddEntityError("BoldLineWidth", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _style;
        [DataMember()]
        internal int Style
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("Style"))
                {
                    return _style;
                }
                return (int)ChangeTracker.AttemptedValues["Style"];
            }
            set
            {
                if (Style != value || EntityErrors.HasError("Style"))
                {
                    EntityErrors.ClearErrors("Style");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("Style", _style);
                        ChangeTracker.ClearAttemptedValue("Style");
                        _style = value;
                        OnPropertyChanged("Style");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("Style", value);
                        AddEntityError("Style", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _hachureLength;
        [DataMember()]
        internal float HachureLength
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("HachureLength"))
                {
                    return _hachureLength;
                }
                return (float)ChangeTracker.AttemptedValues["HachureLength"];
            }
            set
            {
                if (HachureLength != value || EntityErrors.HasError("HachureLength"))
                {
                    EntityErrors.ClearErrors("HachureLength");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("HachureLength", _hachureLength);
                        ChangeTracker.ClearAttemptedValue("HachureLength");
                        _hachureLength = value;
                        OnPropertyChanged("HachureLength");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("HachureLength", value);
                        AddEntityError("HachureLength", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        float _hachureSpacing;
        [DataMember()]
        internal float HachureSpacing
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("HachureSpacing"))
                {
                    return _hachureSpacing;
                }
                return (float)ChangeTracker.AttemptedValues["HachureSpacing"];
            }
            set
            {
                if (HachureSpacing != value || EntityErrors.HasError("HachureSpacing"))
                {
                    EntityErrors.ClearErrors("HachureSpacing");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("HachureSpacing", _hachureSpacing);
                        ChangeTracker.ClearAttemptedValue("HachureSpacing");
                        _hachureSpacing = value;
                        OnPropertyChanged("HachureSpacing");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("HachureSpacing", value);
                        AddEntityError("HachureSpacing", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _hachureOption;
        [DataMember()]
        internal int HachureOption
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("HachureOption"))
                {
                    return _hachureOption;
                }
                return (int)ChangeTracker.AttemptedValues["HachureOption"];
            }
            set
            {
                if (HachureOption != value || EntityErrors.HasError("HachureOption"))
                {
                    EntityErrors.ClearErrors("HachureOption");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("HachureOption", _hachureOption);
                        ChangeTracker.ClearAttemptedValue("HachureOption");
                        _hachureOption = value;
                        OnPropertyChanged("HachureOption");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("HachureOption", value);
                        AddEntityError("HachureOption", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        int _hachureDataType;
        [DataMember()]
        internal int HachureDataType
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey("HachureDataType"))
                {
                    return _hachureDataType;
                }
                return (int)ChangeTracker.AttemptedValues["HachureDataType"];
            }
            set
            {
                if (HachureDataType != value || EntityErrors.HasError("HachureDataType"))
                {
                    EntityErrors.ClearErrors("HachureDataType");
                    try
                    {
                        ChangeTracker.RecordOriginalValue("HachureDataType", _hachureDataType);
                        ChangeTracker.ClearAttemptedValue("HachureDataType");
                        _hachureDataType = value;
                        OnPropertyChanged("HachureDataType");
                    }
                    catch (Exception e)
                    {
                        ChangeTracker.RecordAttemptedValue("HachureDataType", value);
                        AddEntityError("HachureDataType", e);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        #endregion
        
        #region Parent Property Helpers

        public override string EntitySetName
        {
            get { return String.Empty; }
        }

        #endregion


        protected override void ClearNavigationProperties()
        {
        }

        internal static class PropertyName
        {
            internal static Collection<string> AllPropertyNames = new Collection<string>( new List<string> { Garbage, ContourInterval, ContourMax, ContourMin, GridInterval, GradCutoff, ProjectionIndex, ContourIncrementAnnotation, DisplayBold, AnnotationFrequency, DigitAnnotationCount, AnnotationCharSize, PolygonFlags, FontIndex, Smooth, ColorIndex, LineWidth, BoldLineWidth, Style, HachureLength, HachureSpacing, HachureOption, HachureDataType } );
            internal const string Garbage="Garbage";
            internal const string ContourInterval="ContourInterval";
            internal const string ContourMax="ContourMax";
            internal const string ContourMin="ContourMin";
            internal const string GridInterval="GridInterval";
            internal const string GradCutoff="GradCutoff";
            internal const string ProjectionIndex="ProjectionIndex";
            internal const string ContourIncrementAnnotation="ContourIncrementAnnotation";
            internal const string DisplayBold="DisplayBold";
            internal const string AnnotationFrequency="AnnotationFrequency";
            internal const string DigitAnnotationCount="DigitAnnotationCount";
            internal const string AnnotationCharSize="AnnotationCharSize";
            internal const string PolygonFlags="PolygonFlags";
            internal const string FontIndex="FontIndex";
            internal const string Smooth="Smooth";
            internal const string ColorIndex="ColorIndex";
            internal const string LineWidth="LineWidth";
            internal const string BoldLineWidth="BoldLineWidth";
            internal const string Style="Style";
            internal const string HachureLength="HachureLength";
            internal const string HachureSpacing="HachureSpacing";
            internal const string HachureOption="HachureOption";
            internal const string HachureDataType="HachureDataType";
        }
    }
}
