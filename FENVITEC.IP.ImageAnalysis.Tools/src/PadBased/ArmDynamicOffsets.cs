using System;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Represents dynamic arm offset information for shifting an arm's pads radially relative to
    /// its current distance from stage center.
    /// </summary>
    [Serializable]
    public class ArmDynamicOffsets
    {
        /// <summary>
        /// Direction of a dynamic offset.
        /// </summary>
        public enum DynamicOffsetDirection
        {
            /// <summary>
            /// The integer values are used as sign multipliers in Calculate, so UpHole negates the
            /// shift and DownHole keeps it.
            /// </summary>
            UpHole = -1,
            DownHole = 1
        }

        #region Public Properties
        /// <summary>
        /// 5th degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float A
        {
            get
            {
                return shiftA;
            }
            set
            {
                shiftA = value;
            }
        }

        /// <summary>
        /// 4th degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float B
        {
            get
            {
                return shiftB;
            }
            set
            {
                shiftB = value;
            }
        }

        /// <summary>
        /// 3rd degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float C
        {
            get
            {
                return shiftC;
            }
            set
            {
                shiftC = value;
            }
        }

        /// <summary>
        /// 2nd degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float D
        {
            get
            {
                return shiftD;
            }
            set
            {
                shiftD = value;
            }
        }

        /// <summary>
        /// 1st degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float E
        {
            get
            {
                return shiftE;
            }
            set
            {
                shiftE = value;
            }
        }

        /// <summary>
        /// 0 degree shift coefficient.
        /// </summary>
        [XmlAttribute]
        public float F
        {
            get
            {
                return shiftF;
            }
            set
            {
                shiftF = value;
            }
        }

        /// <summary>
        /// Direction of the vertical depth offset relative a pad's arm's extension from stage center.
        /// </summary>
        [XmlAttribute]
        public DynamicOffsetDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        /// <summary>
        /// Distance from the center of the wheel to the point where the pad have no elevated shift that can be applied.
        /// </summary>
        [XmlAttribute]
        public float DistanceFromCenter
        {
            get
            {
                return distanceFromCenter;
            }
            set
            {
                distanceFromCenter = value;
            }
        }

        /// <summary>
        /// Thickness from the pad's element to the center of the arm's point of motion.
        /// </summary>
        [XmlAttribute]
        public float PadThickness
        {
            get
            {
                return padThickness;
            }
            set
            {
                padThickness = value;
            }
        }

        /// <summary>
        /// Archimedian distance from the center of the wheel to the arm's point of motion.
        /// </summary>
        [XmlAttribute]
        public float ArmLength
        {
            get
            {
                return armLength;
            }
            set
            {
                armLength = value;
            }
        }

        /// <summary>
        /// Get the total inches to shift a button horizontally.
        /// </summary>
        public float TotalInches
        {
            get { return totalInches; }
        }
        #endregion

        #region Constructor
        public ArmDynamicOffsets()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Determined whether the instance is configured to have any values.
        /// </summary>
        public bool Enabled
        {
            // Reading this property also selects the formula Calculate uses, so Calculate must
            // read it before branching on useNewMethod.
            get
            {
                // SS-34254
                if ((DistanceFromCenter != 0) && (PadThickness != 0) && (ArmLength != 0))
                {
                    // Will Use "theta calculation"
                    useNewMethod = true;
                    return true;
                }
                else
                {
                    // "Arm length" based calculation
                    useNewMethod = false;
                    // With all three geometry values set, the polynomial coefficients are ignored
                    // even when they are non-zero.
                    return ((shiftA != 0) || (shiftB != 0) || (shiftC != 0) || (shiftD != 0) || (shiftE != 0) || (shiftF != 0));
                }
            }
        }

        /// <summary>
        /// Calculate the new dynamic offset based on the current arm length.
        /// </summary>
        /// <param name="armLengthInches"></param>
        public float Calculate(double armLengthInches)
        {
            // Evaluating Enabled here refreshes useNewMethod before the branch below.
            if (Enabled)
            {
                // SS-34254
                double tempInchesValue = 0.0;
                
                if (useNewMethod)
                {
                    //   L"-D"-T" Where T" (the pad thickness), can vary at different measuring points. The higher the arm length is, the lower the thickness is. 
                    //            D" is the radius of the wheel (the distance that the arm center of rotation is above the tool center) 
                    //            L" is the distance between the wheel center and the arm center of rotation. 
                    //            (a32707 pad)  
                    // theta = arcsin((L - D - T)/L) 
                    // S = L(1-cos(theta))

                    // Get Arm Length for New Formula
                    // armLengthInches : L
                    // DistanceFromCenter : D
                    // PadThickness : T

                    double theta = (armLengthInches - distanceFromCenter - padThickness) / armLength;
                    double thetaASIN = Math.Asin(theta);

                    tempInchesValue = armLength * (1 - Math.Cos(thetaASIN));
                }
                else
                { // Old Method
                    // Polynomial in arm length, A*x^5 + B*x^4 + ... + F. Example: only E=0.1 and
                    // F=0.5 with x=4 gives 0.9.
                    tempInchesValue = shiftA * Math.Pow(armLengthInches, 5);
                    tempInchesValue += shiftB * Math.Pow(armLengthInches, 4);
                    tempInchesValue += shiftC * Math.Pow(armLengthInches, 3);
                    tempInchesValue += shiftD * Math.Pow(armLengthInches, 2);
                    tempInchesValue += shiftE * armLengthInches;
                    tempInchesValue += shiftF;
                }

                // The result is cached in totalInches so Button.GetTotalVerticalOffsetInches can
                // read it without recalculating; it reflects only the last call.
                totalInches = ((float)tempInchesValue) * (float)direction;
            }
            else
            {
                // A disabled instance always resets the cached shift to zero so stale values are
                // not reused.
                totalInches = 0.0f;
            }

            return totalInches;
        }
        #endregion

        #region Protected Fields
        protected float shiftA;
        protected float shiftB;
        protected float shiftC;
        protected float shiftD;
        protected float shiftE;
        protected float shiftF;
        /// <summary>
        /// Defaults to UpHole, so an unset direction negates the shift.
        /// </summary>
        protected DynamicOffsetDirection direction = DynamicOffsetDirection.UpHole;
        protected float distanceFromCenter;
        protected float padThickness;
        protected float armLength;
        private bool useNewMethod;
        internal float totalInches;
        #endregion
    }
}
