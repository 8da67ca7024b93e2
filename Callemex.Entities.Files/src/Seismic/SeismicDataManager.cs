/*
 * Connects the application's sub-volume reads, writes and data checks to a seismic devkit assembly
 * that is reached only through reflection and dynamic dispatch, finding its types and members by
 * the name constants below. Reads and writes turn a SubVolumeGeometry (box, data order, float
 * buffer) into a devkit sub-volume object, wrap it in a one-element generic list and pass that
 * list to the accessor's generic GetData or SetData. Each operation has two forms. One form
 * creates and disposes its own accessor on every call. The other reuses an accessor and a
 * MethodInfo that the caller passes in, as SeismicFileAccessor does, and leaves that accessor
 * open. On writes the file header is set before the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Callemex.Entities.Files.Properties;
using Callemex.Geometry;

namespace Callemex.Entities.Files.Seismic
{
    internal class SeismicDataManager
    {
        /// <summary>
        /// These are fully qualified type names and member names inside the devkit assembly; a
        /// lookup by a name the assembly lacks returns null at run time and does not fail at
        /// compile time.
        /// </summary>
        internal const string SeismicDataAccessor = "Callemex.Devkit.Seismic.SeismicDataAccessor";
        private const string CreateSeismicDataAccessorMethod = "CreateSeismicDataAccessor";
        private const string SubVolumeGeometry = "Callemex.Devkit.Seismic.SubVolumeGeometry";
        private const string SeismicBox = "Callemex.Devkit.Seismic.Box";
        private const string Box = "box";
        private const string DataOrder = "DataOrder";
        private const string DataBuffer = "DataBuffer";
        private const string DataQuePriorities = "Callemex.Devkit.Seismic.DataQuePriorities";
        private const string DqpNormal = "DQP_Normal";
        internal const string GetDataMethod = "GetData";
        internal const string SetDataMethod = "SetData";
        internal const string SetFileHeaderMethod = "SetFileHeader";
        private const string Dispose = "Dispose";
        private const string SeismicLocation = "Callemex.Devkit.Seismic.Loc";
        internal const string HasDataMethod = "HasData";

        /// <summary>
        /// Creates a read-only accessor for this call only, fills one sub-volume through GetData,
        /// copies the buffer into a list and disposes the accessor.
        /// </summary>
        internal static List<float> ReadSeismicData(Assembly assembly, dynamic parameters, SubVolumeGeometry geometry)
        {
            try
            {
                var dataAccessorType = assembly.GetType(SeismicDataAccessor);
                dynamic dataAccessor = CreateDataAccessor(dataAccessorType, parameters, true);
                dynamic dataQuePriority;
                var subVolumeGeometry = GetSubVolumeGeometry(assembly, geometry, true, out dataQuePriority);
                dynamic subVolumeGeometryList = GetSubVolumeGeometryList(subVolumeGeometry);
                
                // GetData takes the list of sub-volumes and the queue priority, in that order.
                object[] args = { subVolumeGeometryList, dataQuePriority };

                dataAccessorType.GetMethod(GetDataMethod).MakeGenericMethod(subVolumeGeometry.GetType()).Invoke(dataAccessor, args);
                // The list's generic argument is the devkit sub-volume type, so DataBuffer is read
                // back from the same object that went into the list; the result is whatever
                // GetData left in that object's buffer.
                var dataBuffer = (float[]) args[0].GetType().GetGenericArguments()[0].GetProperty(DataBuffer).GetValue(subVolumeGeometry);
                Disposing(dataAccessor);
                return dataBuffer.ToList();
            }
            catch (OutOfMemoryException)
            {
                // A box too large for the float buffer made in GetSubVolumeGeometry surfaces here
                // as OutOfMemoryException and is rethrown as an out-of-range box dimension.
                throw new ArgumentOutOfRangeException(Resources.BoxDimensionOutOfRange);
            }
            catch (NullReferenceException)
            {
                // Any null reference during the call, for example from a devkit type lookup that
                // returned null, is rethrown as FileNotFoundException.
                throw new System.IO.FileNotFoundException(Resources.FileNotFound);
            }
            catch (Exception ex)
            {
                // Other exceptions are written to the console and rethrown with their original
                // stack.
                Console.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Reuse form: it takes the caller's open accessor and its GetData MethodInfo and does not
        /// dispose the accessor, whose lifetime belongs to the caller; the exception mapping is the
        /// same as above.
        /// </summary>
        internal static List<float> ReadSeismicData(Assembly assembly, dynamic dataAccessor, MethodInfo getDataMethod, SubVolumeGeometry geometry)
        {
            try
            {
                dynamic dataQuePriority;
                var subVolumeGeometry = GetSubVolumeGeometry(assembly, geometry, true, out dataQuePriority);
                dynamic subVolumeGeometryList = GetSubVolumeGeometryList(subVolumeGeometry);

                object[] args = { subVolumeGeometryList, dataQuePriority };

                getDataMethod.MakeGenericMethod(subVolumeGeometry.GetType()).Invoke(dataAccessor, args);

                return ((float[])args[0].GetType().GetGenericArguments()[0].GetProperty(DataBuffer).GetValue(subVolumeGeometry)).ToList();
            }
            catch (OutOfMemoryException)
            {
                throw new ArgumentOutOfRangeException(Resources.BoxDimensionOutOfRange);
            }
            catch (NullReferenceException)
            {
                throw new System.IO.FileNotFoundException(Resources.FileNotFound);
            }
            catch (Exception ex)
            {
                Console.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// The devkit factory is static, so the target is null. Its first parameter is an out
        /// parameter, and Invoke writes it back into args, so args[0] holds the new accessor after
        /// the call.
        /// </summary>
        internal static dynamic CreateDataAccessor(Type dataAccessorType, dynamic parameters, bool isReadOnly)
        {
            object[] args = { null, parameters, isReadOnly };
            dataAccessorType.GetMethod(CreateSeismicDataAccessorMethod).Invoke(null, args);
            return args[0];
        }

        /// <summary>
        /// Opens a writable accessor for this call, writes the header (only for the file type
        /// checked in SetFileHeader), then the data, then disposes the accessor.
        /// </summary>
        internal static void WriteSeismicData(Assembly assembly, dynamic parameters, int surveyId, SubVolumeGeometry geometry)
        {
            // Uses the same out-parameter pattern as CreateDataAccessor, with isReadOnly set to
            // false.
            object[] args = { null, parameters, false };
            var dataAccessorType = assembly.GetType(SeismicDataAccessor);
            dataAccessorType.GetMethod(CreateSeismicDataAccessorMethod).Invoke(null, args);
            dynamic dataAccessor = args[0];

            dynamic dataQuePriority;
            var subVolumeGeometry = GetSubVolumeGeometry(assembly, geometry, false, out dataQuePriority);
            dynamic subVolumeGeometryList = GetSubVolumeGeometryList(subVolumeGeometry);

            MethodInfo setFileHeader = dataAccessorType.GetMethod(SetFileHeaderMethod);

            // The header goes in before SetData; SeismicFileAccessor uses the same order.
            SetFileHeader(assembly, parameters, surveyId, dataAccessor, setFileHeader);

            object[] setArgs = { subVolumeGeometryList };
            var setDataMethod = dataAccessorType.GetMethod(SetDataMethod);
            setDataMethod.MakeGenericMethod(subVolumeGeometry.GetType()).Invoke(dataAccessor, setArgs);
            Disposing(dataAccessor);
        }

        /// <summary>
        /// Reuse form for writes: no header and no dispose here, because the caller handles both.
        /// </summary>
        internal static void WriteSeismicData(Assembly assembly, object dataAccessor, MethodInfo setDataMethod, SubVolumeGeometry geometry)
        {
            dynamic dataQuePriority;
            var subVolumeGeometry = GetSubVolumeGeometry(assembly, geometry, false, out dataQuePriority);
            dynamic subVolumeGeometryList = GetSubVolumeGeometryList(subVolumeGeometry);

            object[] args = { subVolumeGeometryList };

            setDataMethod.MakeGenericMethod(subVolumeGeometry.GetType()).Invoke(dataAccessor, args);
        }

        internal static void SetFileHeader(Assembly assembly, dynamic parameters, int surveyId, dynamic dataAccessor, MethodInfo setFileHeaderMethod)
        {
            // The SFT_KSD member is parsed from FileType's own runtime enum type, because that
            // enum is only known through the devkit. Any other file type writes no header, and
            // Enum.Parse throws if that enum has no such member.
            if (parameters.FileType.Equals(Enum.Parse(parameters.FileType.GetType(), "SFT_KSD")))
            {
                dynamic seismicHeader = GetSeismicHeader(assembly, parameters, surveyId);

                object[] setHeaderArgs = { seismicHeader };
                setFileHeaderMethod.MakeGenericMethod(seismicHeader.GetType()).Invoke(dataAccessor, setHeaderArgs);
            }
        }



        /// <summary>
        /// Builds a devkit sub-volume from the application geometry. isRead chooses between an
        /// empty output buffer and the caller's data, and the queue priority is returned through
        /// the out parameter.
        /// </summary>
        private static dynamic GetSubVolumeGeometry(Assembly assembly, SubVolumeGeometry geometry, bool isRead, out dynamic dataQuePriority)
        {
            dynamic subVolumeGeometry = assembly.CreateInstance(SubVolumeGeometry);

            object[] boxArgs = { geometry.Box.X1, geometry.Box.Y1, geometry.Box.Z1, geometry.Box.X2, geometry.Box.Y2, geometry.Box.Z2 };
            // The box is constructed with ignoreCase true and the six coordinates in constructor
            // order X1, Y1, Z1, X2, Y2, Z2.
            dynamic box = assembly.CreateInstance(SeismicBox, true, BindingFlags.Default, null, boxArgs, null, null);
            subVolumeGeometry.GetType().GetProperty(Box).SetValue(subVolumeGeometry, box);

            // The devkit's data-order enum type is taken from the current value of the new
            // object's DataOrder property, and SeismicSurface.GetSeismicDataOrder converts the
            // application order into that type.
            Type dataOrderType = subVolumeGeometry.GetType().GetProperty(DataOrder).GetValue(subVolumeGeometry).GetType();
            subVolumeGeometry.GetType().GetProperty(DataOrder).SetValue(subVolumeGeometry, SeismicSurface.GetSeismicDataOrder(geometry.DataOrder, dataOrderType));

            float[] floatArray;
            if (isRead)
            {
                // Both ends of the box are inclusive. For example, X 10..19, Y 0..4 and Z 100..199
                // give 10*5*100 = 5000 floats.
                floatArray = new float[(geometry.Box.X2 - geometry.Box.X1 + 1) * (geometry.Box.Y2 - geometry.Box.Y1 + 1) * (geometry.Box.Z2 - geometry.Box.Z1 + 1)];
            }
            else
            {
                // Writes send a new array copied from the caller's DataBuffer.
                floatArray = geometry.DataBuffer.ToArray();
            }

            subVolumeGeometry.GetType().GetProperty(DataBuffer).SetValue(subVolumeGeometry, floatArray);

            // The priority is parsed by name from the runtime type of a new DataQuePriorities
            // instance. Only reads pass it on to GetData.
            dataQuePriority = Enum.Parse(assembly.CreateInstance(DataQuePriorities).GetType(), DqpNormal);
            return subVolumeGeometry;
        }

        /// <summary>
        /// GetData and SetData are made generic over the devkit sub-volume type, so the list must
        /// be a List&lt;T&gt; of that runtime type; it always holds exactly one element.
        /// </summary>
        private static dynamic GetSubVolumeGeometryList(dynamic subVolumeGeometry)
        {
            dynamic subVolumeGeometryList = Activator.CreateInstance(typeof(List<>).MakeGenericType(subVolumeGeometry.GetType()));
            subVolumeGeometryList.Add(subVolumeGeometry);
            return subVolumeGeometryList;
        }

        /// <summary>
        /// Dispose is found and called by reflection on the accessor's runtime type.
        /// </summary>
        internal static void Disposing(dynamic dataAccessor)
        {
            dataAccessor.GetType().GetMethod(Dispose).Invoke(dataAccessor, null);
        }

        /// <summary>
        /// Fills the devkit master header by field name from parameters.Lines, parameters.Traces,
        /// parameters.Samples and the survey id.
        /// </summary>
        private static dynamic GetSeismicHeader(Assembly assembly, dynamic parameters, int surveyId)
        {
            dynamic seismicHeader = assembly.CreateInstance("Callemex.Devkit.Seismic.MANAGED_SEISMIC_MASTER_HEADER");
            seismicHeader.GetType().GetField("m_iNumLines").SetValue(seismicHeader, parameters.Lines);
            seismicHeader.GetType().GetField("m_iMaxNumCrosslines").SetValue(seismicHeader, parameters.Traces);
            seismicHeader.GetType().GetField("m_iMaxSamplesPerTrace").SetValue(seismicHeader, parameters.Samples);
            seismicHeader.GetType().GetField("m_iSurveyID").SetValue(seismicHeader, surveyId);
            return seismicHeader;
        }

        /// <summary>
        /// Returns one bool per point, in input order; an empty point list gives an empty result.
        /// </summary>
        internal static List<bool> HasData(Assembly assembly, dynamic dataAccessor, MethodInfo hasDataMethod, List<Point3D> point3Ds)
        {
            try
            {
                var list = new List<bool>();
                // One argument array is reused for every point; all three entries are overwritten
                // before each location is built.
                object[] locationArgs = { 0, 0, 0 };
                foreach (var point3D in point3Ds)
                {
                    // The int casts truncate toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
                    locationArgs[0] = (int)(point3D.X);
                    locationArgs[1] = (int)(point3D.Y);
                    locationArgs[2] = (int)(point3D.Z);
                    dynamic location = assembly.CreateInstance(SeismicLocation, true, BindingFlags.Default, null, locationArgs, null, null);
                    list.Add((bool)hasDataMethod.Invoke(dataAccessor, new object[] { location }));
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.Write(ex);
                throw;
            }
        }
    }
}
