namespace GARRALIN.Kingdom.WellQuery.Models
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// An operator of a well query: its name, and the text it puts into a query expression
    /// between an operand and a value (for example "&gt;=", ".StartsWith" or ".Any()"). Operators
    /// are equal when their names are, so one read back from a saved subset equals the static one.
    /// The true / false and has / has-no-data operators share their text: the behaviours negate
    /// the expression for the second of each pair.
    /// </summary>
    public class Operator : IEquatable<Operator>
    {
        public static readonly Operator And = new Operator(nameof(And), "&&");
        public static readonly Operator Or = new Operator(nameof(Or), "||");
        public static readonly Operator Not = new Operator(nameof(Not), "!");
        public static readonly Operator ValueIsEqualTo = new Operator(nameof(ValueIsEqualTo), "==");
        public static readonly Operator IsGreaterOrEqualTo = new Operator(nameof(IsGreaterOrEqualTo), ">=");
        public static readonly Operator IsLessThanOrEqualTo = new Operator(nameof(IsLessThanOrEqualTo), "<=");
        public static readonly Operator IsInRange = new Operator(nameof(IsInRange), string.Empty);
        public static readonly Operator IsNullOrEmpty = new Operator(nameof(IsNullOrEmpty), "==null");
        public static readonly Operator StringIsEqualTo = new Operator(nameof(StringIsEqualTo), ".Equals");
        public static readonly Operator StringContains = new Operator(nameof(StringContains), ".Contains");
        public static readonly Operator StringStartsWith = new Operator(nameof(StringStartsWith), ".StartsWith");
        public static readonly Operator StringEndsWith = new Operator(nameof(StringEndsWith), ".EndsWith");
        public static readonly Operator StringWildcard = new Operator(nameof(StringWildcard), ".Like");
        public static readonly Operator IsTrue = new Operator(nameof(IsTrue), "==true");
        public static readonly Operator IsFalse = new Operator(nameof(IsFalse), "==true");
        public static readonly Operator BoolContainsData = new Operator(nameof(BoolContainsData), ".Any()");
        public static readonly Operator BoolNotContainsData = new Operator(nameof(BoolNotContainsData), ".Any()");
        public static readonly Operator IsGreaterThanOrEqualToFormationTop = new Operator(nameof(IsGreaterThanOrEqualToFormationTop), ">=");
        public static readonly Operator IsLessThanOrEqualToFormationTop = new Operator(nameof(IsLessThanOrEqualToFormationTop), "<=");
        public static readonly Operator IsInFormationTopRange = new Operator(nameof(IsInFormationTopRange), string.Empty);
        public static readonly Operator IsInZoneRange = new Operator(nameof(IsInZoneRange), string.Empty);
        public static readonly Operator SurfaceLocationIsInRange = new Operator(nameof(SurfaceLocationIsInRange), string.Empty);
        public static readonly Operator SurfaceLocationIsInRangeLatLong = new Operator(nameof(SurfaceLocationIsInRangeLatLong), string.Empty);
        public static readonly Operator BottomLocationIsInRange = new Operator(nameof(BottomLocationIsInRange), string.Empty);

        public Operator()
        {
        }

        private Operator(string name, string operation)
        {
            Name = name;
            Operation = operation;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Operation { get; set; }

        public override string ToString()
        {
            return Operation;
        }

        public bool Equals(Operator other)
        {
            return other != null && Name == other.Name;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Operator);
        }

        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }

    /// <summary>
    /// The queries of a well subset and the operators (And / Or) that join each query to the one
    /// before it; Not inverts the whole result.
    /// </summary>
    public class Queries
    {
        public Queries()
        {
            AllQueries = new List<Query>();
            Operators = new List<Operator>();
        }

        public List<Query> AllQueries { get; set; }

        public List<Operator> Operators { get; set; }

        public bool Not { get; set; }
    }
}
