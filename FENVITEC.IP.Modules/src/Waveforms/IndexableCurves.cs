/*
 * Wraps lists in read-only, COM-visible indexers with counts so that COM clients can read curves,
 * output curves, values, flags and mode settings. Each wrapper keeps a reference to the given list
 * rather than a copy, so later changes to the list show through. An index at or beyond Count
 * returns a default instead of throwing: null for the curve and settings wrappers, -999 for values
 * and false for booleans.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.Waveforms
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIndexableCurves))]
    [ComVisible(true)]
    public class IndexableCurves : IIndexableCurves
    {
        private IList<ICurve> _list;
        public IndexableCurves(IList<ICurve> list)
        {
            _list = list;
        }

        /// <summary>
        /// An index at or past Count gives null, so callers can loop until they get null as well as
        /// by using Count.
        /// </summary>
        public ICurve this[int index]
        {
            get
            {
                if (_list.Count > 0 && index < _list.Count)
                {
                    return _list[index];
                }
                else
                {
                    return null;
                }
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIndexableOutputCurves))]
    [ComVisible(true)]
    public class IndexableOutputCurves : IIndexableOutputCurves
    {
        private IList<IOutputCurve> _list;
        public IndexableOutputCurves(IList<IOutputCurve> list)
        {
            _list = list;
        }

        public IOutputCurve this[int index]
        {
            get
            {
                if (_list.Count > 0 && index < _list.Count)
                {
                    return _list[index];
                }
                else
                {
                    return null;
                }
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIndexableValues))]
    [ComVisible(true)]
    public class IndexableValues : IIndexableValues
    {
        private IList<double> _list;

        public IndexableValues(IList<double> list)
        {
            _list = list;
        }

        /// <summary>
        /// Out-of-range reads return -999, which cannot be told apart from a stored -999 without
        /// checking Count.
        /// </summary>
        public double this[int index]
        {
            get
            {
                if (_list.Count > 0 && index < _list.Count)
                {
                    return _list[index];
                }
                else
                {
                    return -999;
                }
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIndexableBooleans))]
    [ComVisible(true)]
    public class IndexableBooleans : IIndexableBooleans
    {
        private IList<bool> _list;

        public IndexableBooleans(IList<bool> list)
        {
            _list = list;
        }

        /// <summary>
        /// Out-of-range reads return false, the same as a stored false.
        /// </summary>
        public bool this[int index]
        {
            get
            {
                if (_list.Count > 0 && index < _list.Count)
                {
                    return _list[index];
                }
                else
                {
                    return false;
                }
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IIndexableSettings))]
    [ComVisible(true)]
    public class IndexableSettings : IIndexableSettings
    {
        private IList<IModeSettings> _list;

        public IndexableSettings(IList<IModeSettings> list)
        {
            _list = list;
        }

        public IModeSettings this[int index]
        {
            get
            {
                if (_list.Count > 0 && index < _list.Count)
                {
                    return _list[index];
                }
                else
                {
                    return null;
                }
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }
    }
}
