/*
 * Keeps one writable devkit data accessor open across many reads, writes and data checks on a
 * single seismic file. It resolves the accessor type and its GetData, SetData, SetFileHeader and
 * HasData methods by reflection on first use and caches them in fields. Each public call hands the
 * cached accessor and method to the reuse overloads of SeismicDataManager. The accessor stays open
 * until Close disposes it, and the next call after Close creates a new one. The file header is
 * written at most once per instance, on a write made while the file path does not exist yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Callemex.Geometry;

namespace Callemex.Entities.Files.Seismic
{
    public class SeismicFileAccessor
    {
        private Assembly _seismicDevkit;
        /// <summary>
        /// The devkit parameters object is passed unchanged to accessor creation and to header
        /// writing.
        /// </summary>
        private dynamic _seismicParameters;
        private dynamic _dataAccessor;
        private Type _dataAccessorType;
        private MethodInfo _getDataMethod;
        private MethodInfo _setDataMethod;
        private MethodInfo _setFileHeaderMethod;
        private MethodInfo _hasDataMethod;
        private int _surveyId;
        private string _filePath;
        /// <summary>
        /// Becomes true once this instance has written the header, so later writes skip it.
        /// </summary>
        private bool _setFileHeader;

        /// <summary>
        /// Only stores its arguments; nothing is looked up or opened until a member first needs it.
        /// </summary>
        internal SeismicFileAccessor(Assembly seismicDevkit, dynamic seismicParameters, int surveyId, string filePath)
        {
            _seismicDevkit = seismicDevkit;
            _seismicParameters = seismicParameters;
            _surveyId = surveyId;
            _filePath = filePath;
        }

        /// <summary>
        /// Resolved once by name. If the assembly lacks the type this stays null, and the method
        /// properties below then throw NullReferenceException.
        /// </summary>
        internal Type DataAccessorType
        {
            get
            {
                if (_dataAccessorType == null)
                {
                    _dataAccessorType = _seismicDevkit.GetType(SeismicDataManager.SeismicDataAccessor);
                }
                return _dataAccessorType;
            }
        }
        
        internal MethodInfo GetDataMethod
        {
            get
            {
                if (_getDataMethod == null)
                {
                    _getDataMethod = DataAccessorType.GetMethod(SeismicDataManager.GetDataMethod);
                }
                return _getDataMethod;
            }
        }

        internal MethodInfo SetDataMethod
        {
            get
            {
                if (_setDataMethod == null)
                {
                    _setDataMethod = DataAccessorType.GetMethod(SeismicDataManager.SetDataMethod);
                }
                return _setDataMethod;
            }
        }

        internal MethodInfo SetFileHeaderMethod
        {
            get
            {
                if (_setFileHeaderMethod == null)
                {
                    _setFileHeaderMethod = DataAccessorType.GetMethod(SeismicDataManager.SetFileHeaderMethod);
                }
                return _setFileHeaderMethod;
            }
        }

        internal MethodInfo HasDataMethod
        {
            get
            {
                if (_hasDataMethod == null)
                {
                    _hasDataMethod = DataAccessorType.GetMethod(SeismicDataManager.HasDataMethod);
                }
                return _hasDataMethod;
            }
        }

        /// <summary>
        /// Created with isReadOnly false, so reads and checks also go through this writable
        /// accessor.
        /// </summary>
        internal dynamic DataAccessor
        {
            get
            {
                if (_dataAccessor == null)
                {
                    _dataAccessor = SeismicDataManager.CreateDataAccessor(DataAccessorType, _seismicParameters, false);
                }
                return _dataAccessor;
            }
        }

        public void SetSeismicData(SubVolumeGeometry geometry)
        {
            // The header is written only before data lands in a file that does not exist yet; once
            // the flag is set, File.Exists is no longer checked.
            if (!_setFileHeader && !File.Exists(_filePath))
            {
                SeismicDataManager.SetFileHeader(_seismicDevkit, _seismicParameters, _surveyId, DataAccessor, SetFileHeaderMethod);
                _setFileHeader = true;
            }

            // Writes through the cached accessor, which stays open for later calls.
            SeismicDataManager.WriteSeismicData(_seismicDevkit, DataAccessor, SetDataMethod, geometry);
        }

        public List<float> GetSeismicData(SubVolumeGeometry geometry)
        {
            return SeismicDataManager.ReadSeismicData(_seismicDevkit, DataAccessor, GetDataMethod, geometry);
        }

        /// <summary>
        /// Disposes the accessor and clears it, so a later call builds a new one; calling Close
        /// twice does nothing the second time.
        /// </summary>
        public void Close()
        {
            if(_dataAccessor != null)
                SeismicDataManager.Disposing(_dataAccessor);
            _dataAccessor = null;
        }

        /// <summary>
        /// The points are truncated to integer locations in SeismicDataManager.HasData, and the
        /// results come back in input order.
        /// </summary>
        public IEnumerable<bool> HasData(List<Point3D> lineTraces)
        {
            return SeismicDataManager.HasData(_seismicDevkit, DataAccessor, HasDataMethod, lineTraces);
        }
    }
}
