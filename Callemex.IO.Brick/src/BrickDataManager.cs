/*
 * Wraps one BrickVolumeAccessor and forwards volume, header, trace-validity and option calls to
 * it. The accessor comes from the internal constructor or from OpenFile. The public parameterless
 * constructor leaves it unset, so every forwarding member needs OpenFile to have succeeded first.
 * Dispose releases the accessor and clears the field.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Callemex.IO.Brick
{
    public class BrickDataManager : IDisposable
    {
        /// <summary>
        /// Null until OpenFile or the internal constructor sets it, and null again after Dispose.
        /// </summary>
        private BrickVolumeAccessor    _brickAccessor;

        internal BrickDataManager(BrickVolumeAccessor accessor)
        {
            _brickAccessor = accessor;
        }

        public BrickDataManager()
        {
        }

        ~BrickDataManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Does nothing if an accessor is already held, so a second call with another path keeps
        /// the first file. The file is opened into a local, and the field is assigned only on
        /// success. On failure the local is disposed and the exception rethrown, leaving the
        /// manager unopened.
        /// </summary>
        public void OpenFile(string filePath)
        {
            if (_brickAccessor != null)
            {
                return;
            }
            BrickVolumeAccessor accessor = new BrickVolumeAccessor();
            try
            {
                accessor.OpenFile(filePath);
            }
            catch
            {
                accessor.Dispose();
                throw;
            }
            _brickAccessor = accessor;
        }

        /// <summary>
        /// Reads at level of detail 0 into the given volume. The result is always true; failures
        /// surface only as exceptions from the accessor.
        /// </summary>
        public bool GetSubVolume(Volume volume)
        {
            _brickAccessor.ReadBricksBySubVolume(volume, 0);
            return true;
        }

        public bool GetSubVolume(Volume volume, int levelOfDetail)
        {
            _brickAccessor.ReadBricksByScaleSubVolume(volume, levelOfDetail);
            return true;
        }

        public void SetSubVolume(Volume volume)
        {
            _brickAccessor.WriteBricksBySubVolume(volume);
        }

        public void SetHeader(VolumeHeader header)
        {
            _brickAccessor.WriteHeader(header);
        }

        /// <summary>
        /// Calls ReadHeader on every access; nothing is cached here.
        /// </summary>
        public VolumeHeader Header
        {
            get
            {
                return _brickAccessor.ReadHeader();
            }
        }

        public bool IsNew()
        {
            return _brickAccessor.IsNew;
        }

        public long GetBrickIndex(Range3D box)
        {
            return _brickAccessor.GetBrickIndexByGeometry(box);
        }

        public bool PrefetchData(Range3D box)
        {
            return _brickAccessor.PrefetchData(box);
        }

        public void SetCreateTimeSliceSubVolume(bool value)
        {
            _brickAccessor.CreateTimeSliceSubVolume = value;
        }

        public void SetCreateLevelOfDetail(bool value)
        {
            _brickAccessor.CreateLevelOfDetail = value;
        }

        /// <summary>
        /// Handlers are added to the current accessor's event, and no unsubscribe is offered here.
        /// </summary>
        public void SubscribeGenerateSubVolumeProgressEvent(OnGenerateSubVolumeProgressEventHandler handler)
        {
            _brickAccessor.OnGenerateSubVolumeProgress += handler;
        }

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures")]
        public void SetTraceValid(Collection<Pair<int, int>> lineTraceCol, bool valid)
        {
            _brickAccessor.SetTraceValid(lineTraceCol, valid);
        }

        public void SetTraceValid(int line, int trace, bool valid)
        {
            _brickAccessor.SetTraceValid(line, trace, valid);
        }

        public bool IsTraceValid(int line, int trace)
        {
            return _brickAccessor.IsTraceValid(line, trace);
        }

        public bool[] GetTraceValid(int minX, int maxX, int minY, int maxY, int orientation)
        {
            return _brickAccessor.GetTraceValid(minX, maxX, minY, maxY, orientation);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches the accessor, because managed objects must not be used
        /// from a finalizer. The null check makes repeated Dispose calls harmless, and clearing the
        /// field lets OpenFile open a file again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_brickAccessor == null)
                {
                    return;
                }
                _brickAccessor.Dispose();
                _brickAccessor = null;
            }
        }
    }
}
