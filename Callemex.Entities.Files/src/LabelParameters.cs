/*
 * Holds one label's text, font name, font size and five integer display settings, and moves them
 * to and from a fixed 312-byte binary record through either a BinaryReader/BinaryWriter or a
 * memory mapped view accessor. Every property setter goes through the inherited change tracker: it
 * records the original value, stores the new one and raises change notifications, and when the
 * assignment throws it keeps the rejected value as an attempted value, which the getter then
 * returns. The read methods assign through these setters, so loading a record is tracked like any
 * other edit and both string lengths are capped on the way in. The record is two zero-padded ASCII
 * strings (256 and 32 bytes) followed by one float and five Int32 values, and every reader and
 * writer must keep this same order.
 */
using System;
using System.Runtime.Serialization;
using Callemex.Data.Objects;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Change-tracked entity with only scalar values; it has no navigation properties, so the
    /// cloning hook at the end has nothing to reset.
    /// </summary>
    [Serializable]
    [global::System.CodeDom.Compiler.GeneratedCode("Callemex SelfTracking Class", "Visual Studio 2010")]
    internal class LabelParameters : CallemexObjectWithChangeTracker
    {
        #region PropertyNames
        /// <summary>
        /// Keys shared by the change tracker, the entity error list and the change notifications.
        /// Each value equals its property's name because it is also passed to OnPropertyChanged as
        /// the name of the changed property.
        /// </summary>
        internal static class PropertyName
        {
            internal const string FontSize = "FontSize";
            internal const string FontStyle = "FontStyle";
            internal const string ColorIndex = "ColorIndex";
            internal const string LabelType = "LabelType";
            internal const string LabelPosition = "LabelPosition";
            internal const string BGTransparency = "BGTransparency";
            internal const string LabelName = "LabelName";
            internal const string FontName = "FontName";

            /// <summary>
            /// Wraps the eight keys in a Collection whose order is not the binary record's order,
            /// since the record begins with LabelName and FontName.
            /// </summary>
            internal static System.Collections.ObjectModel.Collection<String> AllPropertyNames = new System.Collections.ObjectModel.Collection<String>(new System.Collections.Generic.List<String>(new String[] {
                FontSize,
                 FontStyle,
                 ColorIndex,
                 LabelType,
                 LabelPosition,
                 BGTransparency,
                 LabelName,
                 FontName}));
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Backing fields hold the last value that was set successfully; a getter returns its field
        /// only when the change tracker has no attempted value under the same key.
        /// </summary>
        private float _fontSize;
        private int _fontStyle;
        private int _colorIndex;
        private int _labelType;
        private int _labelPosition;
        private int _bGTransparency;
        /// <summary>
        /// Strings start empty rather than null, so Equals and the writers can use a new object at
        /// once; the writers ASCII-encode these values, and encoding null throws
        /// ArgumentNullException.
        /// </summary>
        private string _labelName = string.Empty;
        private string _fontName = string.Empty;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new LabelParameters object.
        /// </summary>
        internal LabelParameters()
        {
        }

        /// <summary>
        /// Builds a populated object by assigning through the setters, so these assignments go
        /// through change tracking and notifications just as later edits do.
        /// </summary>
        internal LabelParameters(string labelName, string fontName, float fontSize, int fontStyle, int colorIndex, int labelType, int labelPosition, int bgTransparency)
        {
            // A label of 256 or more characters is rejected with ArgumentOutOfRangeException, and
            // a null labelName throws NullReferenceException here, before any value is assigned.
            if (labelName.Length >= LabelSize)
                throw new ArgumentOutOfRangeException("labelName", "gridColorBar cannot be greater than LabelSize");

            // Same guard for the font name against 32: a 32-character name throws, and a
            // 31-character name is accepted.
            if (fontName.Length >= LabelFontSize)
                throw new ArgumentOutOfRangeException("fontName", "buffer cannot be greater than LabelFontSize");

            // Each setter compares against the current value, so arguments equal to the defaults
            // (zero or the empty string) store nothing and raise no notification.
            LabelName = labelName;
            FontName = fontName;
            FontSize = fontSize;
            FontStyle = fontStyle;
            ColorIndex = colorIndex;
            LabelType = labelType;
            LabelPosition = labelPosition;
            BGTransparency = bgTransparency;
        }

        #endregion
        #region Properties

        /// <summary>
        /// The getter prefers an attempted value over the backing field. The setter records the
        /// original value, stores the new one and notifies; if that throws, it keeps the value as
        /// attempted and records an entity error instead.
        /// </summary>
        [DataMember]
        internal float FontSize
        {
            get
            {
                // An attempted value exists only after a set threw, so in the normal case this
                // returns the field.
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.FontSize))
                {
                    return _fontSize;
                }

                // The stored object was recorded from a float, so this unboxing cast matches it.
                return (float)ChangeTracker.AttemptedValues[PropertyName.FontSize];
            }
            set
            {
                // Runs when the value differs or an error is pending, so setting the same value
                // again still clears an earlier error. The comparison uses the getter, so it is
                // made against any attempted value rather than the field.
                if (FontSize != value || EntityErrors.HasError(PropertyName.FontSize))
                {
                    // Clears old errors first, so the error list reflects only the outcome of this
                    // attempt.
                    EntityErrors.ClearErrors(PropertyName.FontSize);
                    try
                    {
                        // The original value is taken from the field, not the getter, so a
                        // rejected attempted value is never recorded as the original.
                        ChangeTracker.RecordOriginalValue(PropertyName.FontSize, _fontSize);
                        // Removing the attempted value makes the getter fall back to the field
                        // assigned next.
                        ChangeTracker.ClearAttemptedValue(PropertyName.FontSize);
                        _fontSize = value;
                        OnPropertyChanged(PropertyName.FontSize);
                    }
                    catch (Exception exception)
                    {
                        // Keeps the rejected value so the getter returns it; the recorded error
                        // also makes a later set of the same value enter this block again.
                        ChangeTracker.RecordAttemptedValue(PropertyName.FontSize, value);
                        AddEntityError(PropertyName.FontSize, exception);
                    }
                    finally
                    {
                        // Raised after both success and failure, since either outcome can change
                        // whether the entity is valid.
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Int32 property with the FontSize pattern; its original and attempted values are stored
        /// as boxed ints, which the getter's cast unboxes.
        /// </summary>
        [DataMember]
        internal int FontStyle
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.FontStyle))
                {
                    return _fontStyle;
                }

                return (int)ChangeTracker.AttemptedValues[PropertyName.FontStyle];
            }
            set
            {
                // Integer comparison; re-setting an equal value only does work when an error is
                // pending for ColorIndex's neighbour key FontStyle.
                if (FontStyle != value || EntityErrors.HasError(PropertyName.FontStyle))
                {
                    EntityErrors.ClearErrors(PropertyName.FontStyle);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.FontStyle, _fontStyle);
                        ChangeTracker.ClearAttemptedValue(PropertyName.FontStyle);
                        _fontStyle = value;
                        OnPropertyChanged(PropertyName.FontStyle);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.FontStyle, value);
                        AddEntityError(PropertyName.FontStyle, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Same tracking pattern under the ColorIndex key.
        /// </summary>
        [DataMember]
        internal int ColorIndex
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.ColorIndex))
                {
                    return _colorIndex;
                }

                return (int)ChangeTracker.AttemptedValues[PropertyName.ColorIndex];
            }
            set
            {
                if (ColorIndex != value || EntityErrors.HasError(PropertyName.ColorIndex))
                {
                    EntityErrors.ClearErrors(PropertyName.ColorIndex);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.ColorIndex, _colorIndex);
                        ChangeTracker.ClearAttemptedValue(PropertyName.ColorIndex);
                        _colorIndex = value;
                        OnPropertyChanged(PropertyName.ColorIndex);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.ColorIndex, value);
                        AddEntityError(PropertyName.ColorIndex, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Same tracking pattern under the LabelType key.
        /// </summary>
        [DataMember]
        internal int LabelType
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.LabelType))
                {
                    return _labelType;
                }

                return (int)ChangeTracker.AttemptedValues[PropertyName.LabelType];
            }
            set
            {
                if (LabelType != value || EntityErrors.HasError(PropertyName.LabelType))
                {
                    EntityErrors.ClearErrors(PropertyName.LabelType);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.LabelType, _labelType);
                        ChangeTracker.ClearAttemptedValue(PropertyName.LabelType);
                        _labelType = value;
                        OnPropertyChanged(PropertyName.LabelType);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.LabelType, value);
                        AddEntityError(PropertyName.LabelType, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Same tracking pattern under the LabelPosition key.
        /// </summary>
        [DataMember]
        internal int LabelPosition
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.LabelPosition))
                {
                    return _labelPosition;
                }

                return (int)ChangeTracker.AttemptedValues[PropertyName.LabelPosition];
            }
            set
            {
                if (LabelPosition != value || EntityErrors.HasError(PropertyName.LabelPosition))
                {
                    EntityErrors.ClearErrors(PropertyName.LabelPosition);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.LabelPosition, _labelPosition);
                        ChangeTracker.ClearAttemptedValue(PropertyName.LabelPosition);
                        _labelPosition = value;
                        OnPropertyChanged(PropertyName.LabelPosition);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.LabelPosition, value);
                        AddEntityError(PropertyName.LabelPosition, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Same tracking pattern under the BGTransparency key; its field name keeps a lower-case b.
        /// </summary>
        [DataMember]
        internal int BGTransparency
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.BGTransparency))
                {
                    return _bGTransparency;
                }

                return (int)ChangeTracker.AttemptedValues[PropertyName.BGTransparency];
            }
            set
            {
                if (BGTransparency != value || EntityErrors.HasError(PropertyName.BGTransparency))
                {
                    EntityErrors.ClearErrors(PropertyName.BGTransparency);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.BGTransparency, _bGTransparency);
                        ChangeTracker.ClearAttemptedValue(PropertyName.BGTransparency);
                        _bGTransparency = value;
                        OnPropertyChanged(PropertyName.BGTransparency);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.BGTransparency, value);
                        AddEntityError(PropertyName.BGTransparency, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// The string properties add a length cap in the setter. The cap applies only to a
        /// successful set; an attempted value is stored uncut.
        /// </summary>
        [DataMember]
        internal string LabelName
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.LabelName))
                {
                    return _labelName;
                }

                return (string)ChangeTracker.AttemptedValues[PropertyName.LabelName];
            }
            set
            {
                // String equality compares by value, so assigning an equal string from another
                // instance changes nothing.
                if (LabelName != value || EntityErrors.HasError(PropertyName.LabelName))
                {
                    EntityErrors.ClearErrors(PropertyName.LabelName);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.LabelName, _labelName);
                        ChangeTracker.ClearAttemptedValue(PropertyName.LabelName);
                        // A label longer than LabelSize keeps its first 256 characters, so a
                        // 300-character value stores 256. A null value throws here, inside the
                        // try, so it is kept as the attempted value with an entity error rather
                        // than propagating.
                        if (value.Length > LabelSize)
                        {
                            _labelName = value.Substring(0, LabelSize);
                        }
                        else
                        {
                            _labelName = value;
                        }
                        OnPropertyChanged(PropertyName.LabelName);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.LabelName, value);
                        AddEntityError(PropertyName.LabelName, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
        /// <summary>
        /// Same as LabelName, but capped at LabelFontSize (32) characters.
        /// </summary>
        [DataMember]
        internal string FontName
        {
            get
            {
                if (!ChangeTracker.AttemptedValues.ContainsKey(PropertyName.FontName))
                {
                    return _fontName;
                }

                return (string)ChangeTracker.AttemptedValues[PropertyName.FontName];
            }
            set
            {
                if (FontName != value || EntityErrors.HasError(PropertyName.FontName))
                {
                    EntityErrors.ClearErrors(PropertyName.FontName);
                    try
                    {
                        ChangeTracker.RecordOriginalValue(PropertyName.FontName, _fontName);
                        ChangeTracker.ClearAttemptedValue(PropertyName.FontName);
                        // A 40-character font name is stored as its first 32 characters; a null
                        // value is handled through the catch, as for LabelName.
                        if (value.Length > LabelFontSize)
                        {
                            _fontName = value.Substring(0, LabelFontSize);
                        }
                        else
                        {
                            _fontName = value;
                        }
                        OnPropertyChanged(PropertyName.FontName);
                    }
                    catch (Exception exception)
                    {
                        ChangeTracker.RecordAttemptedValue(PropertyName.FontName, value);
                        AddEntityError(PropertyName.FontName, exception);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Always returns an empty set name for this type.
        /// </summary>
        public override string EntitySetName
        {
            get { return string.Empty; }
        }
        #endregion

        /// <summary>
        /// Gets the maximum size of a Label within LabelParameters.
        /// </summary>
        internal static readonly int LabelSize = 256;

        /// <summary>
        /// Gets the maximum size of a LabelFont within LabelParameters.
        /// </summary>
        internal static readonly int LabelFontSize = 32;

        // Formerly LabelSize(260) + LabelFontSize(36) + 28) = 324, but Horizon 2008's LabelParameters is 312 in length.
        // LabelParameters HardwareCalc4::LabelParamters Defined By: HardwareCalc4.LabelParmStructElement
        internal static readonly int LabelParameterSize = 312;

        /// <summary>
        /// Reads the label parameters from a BinaryReader.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader.
        /// </param>
        internal void ReadLabelParameters(System.IO.BinaryReader reader)
        {
            // read the label as a string then convert it to and store it as a unicode string
            byte[] labelArray = reader.ReadBytes(LabelSize);
            // ASCII decoding with NUL trimming turns the zero-padded field back into text, and the
            // setter applies the 256 cap. If the stream ends early, ReadBytes returns a shorter
            // array and decoding the full length throws.
            this.LabelName = AsciiByteArrayToUnicodeString(labelArray, 0, LabelSize);

            // Similarly to label - read the font name, convert it to a string convert to unicode and the store it.
            byte[] fontArray = reader.ReadBytes(LabelFontSize);
            // The 32-byte font field follows the label directly.
            this.FontName = AsciiByteArrayToUnicodeString(fontArray, 0, LabelFontSize);

            // The float and the five Int32 values follow in the order the writers use, leaving the
            // stream just past the 312-byte record (256 + 32 + 4 + 5 × 4).
            this.FontSize = reader.ReadSingle();
            this.FontStyle = reader.ReadInt32();
            this.ColorIndex = reader.ReadInt32();
            this.LabelType = reader.ReadInt32();
            this.LabelPosition = reader.ReadInt32();
            this.BGTransparency = reader.ReadInt32();
        }

        /// <summary>
        /// Reads the label parameters from the memory mapped view accessor.
        /// </summary>
        /// <param name="viewAccessor">The view accessor.</param>
        internal void ReadLabelParameters(System.IO.MemoryMappedFiles.MemoryMappedViewAccessor viewAccessor)
        {
            // Starts at -1 so that the pre-increment inside each read gives offset 0 for the first
            // byte.
            long offset = -1;

            // read the label as a string then convert it to and store it as a unicode string
            byte[] labelArray = new byte[LabelSize];
            for (int i = 0; i < LabelSize; i++)
            {
                // Reads one byte per call; the label occupies view offsets 0 to 255.
                labelArray[i] = viewAccessor.ReadByte(offset += 1);
            }

            this.LabelName = AsciiByteArrayToUnicodeString(labelArray, 0, LabelSize);

            // Similarly to label - read the font name, convert it to a string convert to unicode and the store it.
            byte[] fontArray = new byte[LabelFontSize];
            for (int i = 0; i < LabelFontSize; i++)
            {
                // Font name bytes occupy offsets 256 to 287, which leaves offset at 287.
                fontArray[i] = viewAccessor.ReadByte(offset += 1);
            }

            this.FontName = AsciiByteArrayToUnicodeString(fontArray, 0, LabelFontSize);
            // Adding 1 moves from the last font byte (287) to the float at 288. Each later field
            // is 4 bytes on, at 292, 296, 300, 304 and 308, so the record ends at 312, which
            // equals LabelParameterSize.
            this.FontSize = viewAccessor.ReadSingle(offset += 1);
            this.FontStyle = viewAccessor.ReadInt32(offset += 4);
            this.ColorIndex = viewAccessor.ReadInt32(offset += 4);
            this.LabelType = viewAccessor.ReadInt32(offset += 4);
            this.LabelPosition = viewAccessor.ReadInt32(offset += 4);
            this.BGTransparency = viewAccessor.ReadInt32(offset += 4);
        }

        /// <summary>
        /// Writes the label parameters to a BinaryWriter.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter.
        /// </param>
        internal void WriteLabelParameters(System.IO.BinaryWriter writer)
        {
            // ASCII encoding gives one byte per character, so a label the setter capped at 256
            // characters fits the 256-byte buffer. Characters outside ASCII are written as '?'.
            byte[] labelArray = LabelParameters.UnicodeToAsciiByteArray(this.LabelName);
            // The zero-filled buffer pads shorter labels with NULs, which the reader trims away.
            byte[] buffer = new byte[LabelSize];
            labelArray.CopyTo(buffer, 0);
            // Writes exactly 256 bytes whatever the label length, which keeps every later field at
            // a fixed offset.
            writer.Write(buffer);

            // do exactly the same as with above but with the font name instead
            byte[] addressArray = LabelParameters.UnicodeToAsciiByteArray(this.FontName);
            // The font name buffer is 32 bytes, and names the setter capped at 32 characters fit
            // it.
            byte[] buffer2 = new byte[LabelFontSize];
            addressArray.CopyTo(buffer2, 0);
            writer.Write(buffer2);

            // The overload is chosen by static type, so the float and each int take 4 bytes, in
            // the order the readers expect.
            writer.Write(this.FontSize);
            writer.Write(this.FontStyle);
            writer.Write(this.ColorIndex);
            writer.Write(this.LabelType);
            writer.Write(this.LabelPosition);
            writer.Write(this.BGTransparency);
        }

        /// <summary>
        /// Writes the label parameters to a memory mapped view accessor.
        /// </summary>
        /// <param name="viewAccessor">
        /// The view accessor.
        /// </param>
        internal void WriteLabelParameters(System.IO.MemoryMappedFiles.MemoryMappedViewAccessor viewAccessor)
        {
            // Uses the same -1 start and pre-increment as the view reader, so bytes land at
            // offsets 0 to 287 and the numeric fields at 288 to 308.
            long offset = -1;

            byte[] labelArray = LabelParameters.UnicodeToAsciiByteArray(this.LabelName);
            byte[] buffer = new byte[LabelSize];
            labelArray.CopyTo(buffer, 0);
            foreach (byte entry in buffer)
            {
                // Writes the padded label one byte per call, including its trailing zeros.
                viewAccessor.Write(offset += 1, entry);
            }

            // do exactly the same as with above but with the font name instead
            byte[] addressArray = LabelParameters.UnicodeToAsciiByteArray(this.FontName);
            byte[] buffer2 = new byte[LabelFontSize];
            addressArray.CopyTo(buffer2, 0);
            foreach (byte entry in buffer2)
            {
                // Font bytes go to offsets 256 to 287.
                viewAccessor.Write(offset += 1, entry);
            }

            // The float and int Write overloads each cover 4 bytes, so the steps of 4 keep the
            // fields contiguous up to offset 312.
            viewAccessor.Write(offset += 1, this.FontSize);
            viewAccessor.Write(offset += 4, this.FontStyle);
            viewAccessor.Write(offset += 4, this.ColorIndex);
            viewAccessor.Write(offset += 4, this.LabelType);
            viewAccessor.Write(offset += 4, this.LabelPosition);
            viewAccessor.Write(offset += 4, this.BGTransparency);
        }

        /// <summary>
        /// Convert the input unicode string to an ASCII byte buffer.
        /// </summary>
        /// <param name="input">
        /// The input string to convert.
        /// </param>
        /// <returns>
        /// The byte array.
        /// </returns>
        internal static byte[] UnicodeToAsciiByteArray(string input)
        {
            // Each non-ASCII character becomes a single '?' byte, so the byte count equals the
            // character count; a null input throws ArgumentNullException.
            return new System.Text.ASCIIEncoding().GetBytes(input);
        }

        /// <summary>
        /// The ascii byte array to unicode string.
        /// </summary>
        /// <param name="byteArray">
        /// The byte array.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="length">
        /// The length.
        /// </param>
        /// <returns>
        /// The string.
        /// </returns>
        internal static string AsciiByteArrayToUnicodeString(byte[] byteArray, int index, int length)
        {
            // Decodes length bytes from index and trims NUL characters from both ends, so "Top"
            // followed by 253 zero bytes returns "Top". Bytes above 127 decode as '?', and an
            // index plus length past the array's end throws.
            return new System.Text.ASCIIEncoding().GetString(byteArray, index, length).Trim('\0');
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">
        /// The object to compare with the current object. 
        /// </param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // Requires an exact type match, so an instance of a derived type never equals a base
            // instance, even when all values match.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            LabelParameters l = (LabelParameters)obj;

            // Compares all eight values through the getters, so attempted values take part.
            // FontSize uses float ==, under which NaN never equals itself.
            return LabelName == l.LabelName
                && FontName == l.FontName
                && FontSize == l.FontSize
                && FontStyle == l.FontStyle
                && ColorIndex == l.ColorIndex
                && LabelType == l.LabelType
                && LabelPosition == l.LabelPosition
                && BGTransparency == l.BGTransparency;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // XOR of the six numeric values only. Equal objects still get equal hashes, because
            // Equals requires these values to match. The values come through the getters, so an
            // attempted value changes the hash.
            return FontSize.GetHashCode() ^ FontStyle.GetHashCode() ^ ColorIndex.GetHashCode() ^ LabelType.GetHashCode() ^ LabelPosition.GetHashCode() ^ BGTransparency.GetHashCode();
        }

        #region Methods
        /// <summary>
        /// This method is called during the object graph cloning operation to clear
        /// all navigation properties to null.  This can be done because the cloning operation is only cloning scalar properties
        /// and preserving the referential integrity of the entire object graph being cloned.
        /// This method is overridden in subclasses to set all properties of reference types (i.e. entity properties) and collection properties to null.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }
        #endregion
    }
}
