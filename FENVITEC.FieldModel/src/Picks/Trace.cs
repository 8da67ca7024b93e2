/*
 * A sequence of Point3f with a Closed flag fixed at construction; the Points list starts empty and
 * can't be replaced, but callers can fill it.
 */
using System;

using System.Collections.Generic;

using FENVITEC.FieldModel;

namespace FENVITEC.FieldModel.Picks
{
	public class Trace
	{
        public Trace(Boolean closed)
        {
            this.Closed = closed;
            this.Points = new List<Point3f>();
        }

        public Boolean Closed
        {
            get;
            private set;
        }

        public List<Point3f> Points
        {
            get;
            private set;
        }
	}
}
