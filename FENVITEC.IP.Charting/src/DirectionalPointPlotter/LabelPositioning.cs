using System;
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.IP.Charting.DirectionalPointPlotter
{
    // class LabelPositioning
    //
    // Manipulates DirectionalPoints to find a nice position for their labels.
    // This is a BARGAIN BASEMENT label-filter-label-move thing.

    // Things to think about for better results:
    // After positioning label X, changing the size of its boundary slightly
    // may allow label Y to fit until round the next boundary anyway.  Hence
    // recalculating the surrounding ones each time makes this a bit smarter.
    // Instead of moving up/down/left/right by one position it could do a
    // droplet-ish search so it could start with the centre positions and work
    // out as finely as required.

    // It would obviously be nice to weight choices based on what's occupying
    // the space: some points are far more "free" than others.

    public class LabelPositioning
    {
        private const float MaximimDistanceFromPointToRectStart = 1.0f;  // in DirectionalPoint width

        private class Location
        {
            public int Distance = 0;
            public int Conflicts = 0;
            public RectangleF Position = RectangleF.Empty;
        }

        private enum Direction
        {
            Left,
            Right,
            Up,
            Down
        }

        /// <summary>
        /// Tries up, down, right and left, keeps those with the fewest overlaps, then takes the
        /// closest. Only an overlap-free place is returned; otherwise RectangleF.Empty.
        /// </summary>
        public static RectangleF FindBestPosition(PointF point, RectangleF pointBoundary, SizeF labelSize, List<RectangleF> existingBoundaries)
        {
            // Only boundaries near the point are checked, so each search step costs less.
            List<RectangleF> boundaries = GetSurroundingBoundaries(point, pointBoundary, labelSize, existingBoundaries);

            List<Location> searchResults = new List<Location>();
            searchResults.Add(FindNearestPositionInDirection(point, pointBoundary, labelSize, Direction.Up, boundaries));
            searchResults.Add(FindNearestPositionInDirection(point, pointBoundary, labelSize, Direction.Down, boundaries));
            searchResults.Add(FindNearestPositionInDirection(point, pointBoundary, labelSize, Direction.Right, boundaries));
            searchResults.Add(FindNearestPositionInDirection(point, pointBoundary, labelSize, Direction.Left, boundaries));
            // List.Sort is not stable, so equal-distance ties between directions have no fixed
            // order.
            searchResults.Sort(SortByConflicts);

            int conflicts = searchResults[0].Conflicts;
            List<Location> possibleLocations = new List<Location>();
            foreach (Location locn in searchResults)
            {
                if (locn.Conflicts <= conflicts)
                    possibleLocations.Add(locn); // Show earlier in the piece for more detail about this entirely arbitrary way of doing this.
            }
            possibleLocations.Sort(SortByDistance);

            Location bestLocn = possibleLocations[0];
            if (bestLocn.Conflicts == 0) // Got something
                return bestLocn.Position;
            return RectangleF.Empty;
        }

        private static List<RectangleF> GetSurroundingBoundaries(PointF point, RectangleF pointBoundary, SizeF labelSize, List<RectangleF> existingBoundaries)
        {
            List<RectangleF> surroundingRectangles = new List<RectangleF>();

            // Determine the surrounding rectangle we want to check for targets
            RectangleF surroundingArea = new RectangleF();

            // Width uses the horizontal reach and height uses the vertical reach, so
            // the area covers a label pushed out its full reach either way.
            surroundingArea.Width = 2 * (GetHorizontalMaximumVerticalSearchDistance(labelSize) + labelSize.Width);
            surroundingArea.Height = 2 * (GetMaximumVerticalSearchDistance(labelSize) + labelSize.Height);

            surroundingArea.X = point.X - surroundingArea.Width / 2;
            surroundingArea.Y = point.Y - surroundingArea.Height / 2;

            foreach (RectangleF existing in existingBoundaries)
            {
                if (existing.IntersectsWith(surroundingArea))
                    surroundingRectangles.Add(existing);
            }

            return surroundingRectangles;
        }

        private static Location FindNearestPositionInDirection(PointF point, RectangleF pointBoundary, SizeF labelSize, Direction direction, List<RectangleF> existingBoundaries)
        {
            RectangleF rect = new RectangleF();
            rect.Width = labelSize.Width;
            rect.Height = labelSize.Height;

            float startX = point.X;
            float startY = point.Y;

            // Start location so's the label looks nice-ish for the plot marker.  Looks better than just having a corner at the centre of the object.
            switch (direction)
            {
                case Direction.Left:
                case Direction.Right:
                    startY -= labelSize.Height / 2;
                    break;

                case Direction.Up:
                case Direction.Down:
                    startX -= labelSize.Width / 2;
                    break;
            }

            // startPosition = lowest/first choice possible, i.e. as close as feasible
            int startPosition = (int)(pointBoundary.Width / 2);

            rect.X = startX;
            rect.Y = startY;
            rect = AdjustSearchPosition(labelSize, direction, rect, startX, startY, startPosition);

            float maxDistance = (direction == Direction.Down || direction == Direction.Up) ? GetMaximumVerticalSearchDistance(labelSize) : GetHorizontalMaximumVerticalSearchDistance(labelSize);

            Location rectLocn = new Location();
            rectLocn.Position = RectangleF.Empty;
            rectLocn.Conflicts = int.MaxValue;
            rectLocn.Distance = 0;
            
            int lowestOverlapCount = int.MaxValue;
            RectangleF lowestOverlapRect = RectangleF.Empty;
            int currentOverlapCount = 0;

            // Steps outward by 2 until nothing overlaps or the reach is passed, then falls back to
            // the spot with the fewest overlaps.
            while (AreThereAnyConflicts(existingBoundaries, rect, out currentOverlapCount))
            {
                if (currentOverlapCount < lowestOverlapCount)
                {
                    lowestOverlapCount = currentOverlapCount;
                    lowestOverlapRect = rect;
                }

                startPosition += 2; // :) moving by 2 should mean every second unit, hence 4 in the real world because the label only has to have either nice left or right top corner for an acceptable visual effect.
                if (startPosition > maxDistance)
                {
                    rect = lowestOverlapRect;
                    break;
                }

                rect = AdjustSearchPosition(labelSize, direction, rect, startX, startY, startPosition);

            }

            // On fallback the count is that of the last spot tried, which can be higher than the
            // spot returned; zero means a free spot.
            rectLocn.Distance = startPosition;
            rectLocn.Position = rect;
            rectLocn.Conflicts = currentOverlapCount;

            return rectLocn;
        }

        private static float GetHorizontalMaximumVerticalSearchDistance(SizeF labelSize)
        {
            // Horizontal reach is one label width from the point.
            return labelSize.Width * MaximimDistanceFromPointToRectStart;
        }

        private static float GetMaximumVerticalSearchDistance(SizeF labelSize)
        {
            // Vertical reach is two label heights: a 12-pixel label reaches 24.
            return labelSize.Height * MaximimDistanceFromPointToRectStart + labelSize.Height;
        }

        private static RectangleF AdjustSearchPosition(SizeF labelSize, Direction direction, RectangleF rect, float startX, float startY, int distanceFromTarget)
        {
            switch (direction)
            {
                case Direction.Left:
                    // Going left, the label width is subtracted as well, so the right edge sits
                    // the given distance from the point.
                    rect.X = startX - (labelSize.Width + distanceFromTarget);
                    break;
                case Direction.Right:
                    rect.X = startX + distanceFromTarget;
                    break;
                case Direction.Up:
                    rect.Y = startY - distanceFromTarget;
                    break;
                case Direction.Down:
                    rect.Y = startY + distanceFromTarget;
                    break;
            }
            return rect;
        }

        private static bool AreThereAnyConflicts(List<RectangleF> existingBoundaries, RectangleF boundary, out int overlapCount)
        {
            overlapCount = 0;
            foreach (RectangleF rect in existingBoundaries)
            {
                if (boundary.IntersectsWith(rect))
                    ++overlapCount;
            }
            return overlapCount > 0;
        }

        private static int SortByDistance(Location rect1, Location rect2)
        {
            return rect1.Distance.CompareTo(rect2.Distance);
        }

        private static int SortByConflicts(Location rect1, Location rect2)
        {
            return rect1.Conflicts.CompareTo(rect2.Conflicts);
        }
    }
}
