/*
 * Holds an inclusive integer box on three axes and answers overlap, containment and size questions
 * about it. Sizes count both ends, so a box from 2 to 5 is 4 wide. For a level of detail, the Get*
 * helpers halve sizes with a floor of 1, while the >> operator shifts the bounds themselves, and
 * the two can give different sizes when bounds are odd. Setters are private, and every operation
 * that changes bounds returns a new box.
 */
using System;

namespace Callemex.IO.Brick
{
    [Serializable]
    public class Range3D
    {
        /// <summary>
        /// The default box spans 0..0 on every axis, which is one sample, not an empty box, so
        /// Width, Height, Depth and Volume are all 1.
        /// </summary>
        public Range3D()
        {
            MinX = 0;
            MaxX = 0;
            MinY = 0;
            MaxY = 0;
            MinZ = 0;
            MaxZ = 0;
        }

        public Range3D(int minX, int maxX, int minY, int maxY, int minZ, int maxZ)
        {
            // Rejects any axis whose max is below its min; equal bounds are allowed and give a
            // size of 1. The error names minX whichever axis fails.
            if (((maxX - minX) < 0) || ((maxY - minY) < 0) || ((maxZ - minZ) < 0))
            {
                throw new ArgumentException("Parameter range incorrect.", "minX");
            }
            MinX = minX;
            MaxX = maxX;
            MinY = minY;
            MaxY = maxY;
            MinZ = minZ;
            MaxZ = maxZ;
        }

        public Range3D(Range3D box)
        {
            // A null source leaves the default 0..0 box rather than throwing, which lets Volume's
            // constructors pass a null box through.
            if (box == null)
            {
                return;
            }
            MinX = box.MinX;
            MaxX = box.MaxX;
            MinY = box.MinY;
            MaxY = box.MaxY;
            MinZ = box.MinZ;
            MaxZ = box.MaxZ;
        }

        public int Width
        {
            // Inclusive count: MinX 2 and MaxX 5 give 4.
            get { return MaxX - MinX + 1; }
        }

        public int Height
        {
            get { return MaxY - MinY + 1; }
        }

        public int Depth
        {
            get { return MaxZ - MinZ + 1; }
        }

        public int MinX { get; private set; }

        public int MaxX { get; private set; }

        public int MinY { get; private set; }

        public int MaxY { get; private set; }

        public int MinZ { get; private set; }

        public int MaxZ { get; private set; }

        public int Volume
        {
            get { return ((MaxX - MinX + 1) * (MaxY - MinY + 1) * (MaxZ - MinZ + 1)); }
        }

        public bool Intersect(Range3D other)
        {
            if (other == null)
            {
                return false;
            }
            // Two inclusive intervals overlap when the smaller max is at least the larger min, so
            // boxes that only touch count: [0,3] and [3,5] give 3 ≥ 3 and intersect.
            if (Math.Min(MaxX, other.MaxX) < Math.Max(MinX, other.MinX))
            {
                return false;
            }
            if (Math.Min(MaxY, other.MaxY) < Math.Max(MinY, other.MinY))
            {
                return false;
            }
            return !(Math.Min(MaxZ, other.MaxZ) < Math.Max(MinZ, other.MinZ));
        }

        /// <summary>
        /// Applies the same test as Intersect on X and Y only, so boxes at disjoint depths still
        /// match.
        /// </summary>
        public bool IntersectIgnoringZ(Range3D other)
        {
            if (other == null)
            {
                return false;
            }
            if (Math.Min(MaxX, other.MaxX) < Math.Max(MinX, other.MinX))
            {
                return false;
            }
            return !(Math.Min(MaxY, other.MaxY) < Math.Max(MinY, other.MinY));
        }

        public Range3D FindIntersection(Range3D other)
        {
            if (other == null)
            {
                return null;
            }
            // After this check every axis yields min ≤ max, so the constructor below cannot throw.
            if (!Intersect(other))
            {
                return null;
            }
            int minX = Math.Max(MinX, other.MinX);
            int maxX = Math.Min(MaxX, other.MaxX);
            int minY = Math.Max(MinY, other.MinY);
            int maxY = Math.Min(MaxY, other.MaxY);
            int minZ = Math.Max(MinZ, other.MinZ);
            int maxZ = Math.Min(MaxZ, other.MaxZ);
            return new Range3D(minX, maxX, minY, maxY, minZ, maxZ);
        }

        public bool Contains(Range3D other)
        {
            if (other == null)
            {
                return false;
            }
            if (!(MinX <= other.MinX && MaxX >= other.MaxX))
            {
                return false;
            }
            if (!(MinY <= other.MinY && MaxY >= other.MaxY))
            {
                return false;
            }
            return (MinZ <= other.MinZ && MaxZ >= other.MaxZ);
        }

        public bool HasSameDimensions(Range3D other)
        {
            // Mutual containment holds only when all six bounds are equal, so two boxes of the
            // same size at different positions return false.
            return other != null && Contains(other) && other.Contains(this);
        }

        /// <summary>
        /// Translate minX, minY, minZ, width, height, depth to minX, maxX, minY, maxY, minZ, and maxZ.
        /// </summary>
        /// <param name="minX"></param>
        /// <param name="minY"></param>
        /// <param name="minZ"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="depth"></param>
        /// <returns>Range 3d in minX, maxX, minY, maxY, minZ, maxZ</returns>
        public static Range3D GetRange3D(int minX, int minY, int minZ, int width, int height, int depth)
        {
            // A size of 0 passes this check but yields a max one below the min, which the
            // constructor then rejects. Example: minX 10 and width 4 give maxX 13.
            if (width < 0 || height < 0 || depth < 0)
            {
                throw new ArgumentException("Parameter range incorrect.", "minX");
            }
            int maxX = minX + width - 1;
            int maxY = minY + height - 1;
            int maxZ = minZ + depth - 1;
            return new Range3D(minX, maxX, minY, maxY, minZ, maxZ);
        }

        /// <summary>
        /// Halves the size once per level with a flooring shift and clamps the result at 1. Width 5
        /// at lod 2 goes 5, 2, 1, while Width 3 at lod 2 reaches 0 and returns 1. A zero or
        /// negative lod leaves the full width.
        /// </summary>
        internal int GetWidth(int lod)
        {
            int width = Width;
            while (lod-- > 0)
            {
                width = width >> 1;
            }

            if (width <= 0)
            {
                return 1;
            }

            return width;
        }

        /// <summary>
        /// Uses the same halving and clamp as GetWidth, applied to Height.
        /// </summary>
        internal int GetHeight(int lod)
        {
            int height = Height;
            while (lod-- > 0)
            {
                height = height >> 1;
            }

            if (height <= 0)
            {
                return 1;
            }

            return height;
        }

        internal int GetDepth(int lod)
        {
            int depth = Depth;
            while (lod-- > 0)
            {
                depth = depth >> 1;
            }

            if (depth <= 0)
            {
                return 1;
            }

            return depth;
        }

        internal int GetVolume(int lod)
        {
            // Level 0 uses the exact Volume; other levels multiply the clamped sizes. A 5×1×1 box
            // at lod 1 gives 2×1×1 = 2.
            if (lod == 0)
            {
                return Volume;
            }
            return GetWidth(lod) * GetHeight(lod) * GetDepth(lod);
        }

        public static Range3D operator >>(Range3D box, int levelOfDetail)
        {
            if (box == null)
            {
                return box;
            }
            // A lod of zero or less returns the same instance, not a copy.
            if (levelOfDetail <= 0)
            {
                return box;
            }
            // Shifts the bounds, not the sizes, so odd bounds can give a different size than
            // GetWidth. X 5..10 (Width 6) at lod 1 becomes 2..5 (width 4), while GetWidth(1) gives
            // 3. Right shift floors, so negative bounds round toward negative infinity.
            return new Range3D(box.MinX >> levelOfDetail, box.MaxX >> levelOfDetail, box.MinY >> levelOfDetail,
                box.MaxY >> levelOfDetail, box.MinZ >> levelOfDetail, box.MaxZ >> levelOfDetail);
        }

        /// <summary>
        /// Translate range3d in full or even number of samples into subsampled ranges.
        /// Only works for full lod or even number lod.
        /// </summary>
        /// <param name="levelOfDetail"></param>
        /// <returns>New range3d shifted right by levelOfDetail</returns>
        public Range3D RightShift(int levelOfDetail)
        {
            return this >> levelOfDetail;
        }
    }
}
