using System;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// Constraining parameters used during StandardObjectFactory SearchObject
    /// that applies to all Geographic Transform methods. There are additional 
    /// Geographic Transform methods that are project specific.
    /// </summary>
    ///
    /// The following parameters are available:
    /// <table border='1'>
    /// <tr>
    /// <th>nameCode</th>    <th>Parameter</th>
    /// <th>Value</th>   <th>args</th>
    /// </tr>
    /// <tr>
    /// <td>9603</td>
    /// <td>Geocentric Translations</td>
    /// <td>'Geocentric translations'</td>
    /// <td>13: '9.0'<br/>
    /// 14: '0.08622'<br/>
    /// 15: '-0.00565'<br/>
    /// 16: '11.6799'<br/>
    /// 17: '0.013462073'<br/>
    /// 18: '-0.016983591'<br/>
    /// 19: '-0.016204449'<br/>
    /// 20: '0.0'<br/>
    /// </td>
    /// </tr>
    /// <tr>
    /// <td>9606</td>
    /// <td>Position Vector 7-param. transformation </td>
    /// <td>'Position Vector 7-param. transformation'</td>
    /// <td> 13: '572.214'<br/>
    /// 14: '85.334'<br/>
    /// 15: '461.94'<br/>
    /// 16: '4.9732'<br/>
    /// 17: '1.529'<br/>
    /// 18: '5.248 '<br/>
    /// 19: '3.693'<br/>
    /// 20: '0.0'<br/>
    /// </td>
    /// </tr>
    /// <tr>
    /// <td>9607</td>
    /// <td>Coordinate Frame rotation </td>
    /// <td>'Coordinate Frame rotation'</td>
    /// <td> 13: '572.214'<br/>
    /// 14: '85.334'<br/>
    /// 15: '461.94'<br/>
    /// 16: '4.9732'<br/>
    /// 17: '1.529'<br/>
    /// 18: '5.248 '<br/>
    /// 19: '3.693'<br/>
    /// 20: '0.0'<br/>
    /// </td>
    /// </tr>
    /// <tr>
    /// <td>9613</td>
    /// <td>NADCON</td>
    /// <td>'NADCON'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9614</td>
    /// <td>NTv1</td>
    /// <td>'NTv1'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9615</td>
    /// <td>NTv2</td>
    /// <td>'NTv2'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9619</td>
    /// <td>Geog2D offsets</td>
    /// <td>'Geog2D offsets'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9620</td>
    /// <td>Norway offshore interpolation</td>
    /// <td>'Norway offshore interpolation'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9634</td>
    /// <td>Maritime provinces polynomial</td>
    /// <td>'Maritime provinces polynomial'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9636</td>
    /// <td>Molodensky-Badekas</td>
    /// <td>'Molodensky-Badekas'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9645</td>
    /// <td>General polynomial (2)</td>
    /// <td>'General polynomial (2)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9646</td>
    /// <td>General polynomial (3)</td>
    /// <td>'General polynomial (3)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9647</td>
    /// <td>General polynomial (4)</td>
    /// <td>'General polynomial (4)</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9648</td>
    /// <td>General polynomial (6)x</td>
    /// <td>'General polynomial (6)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9649</td>
    /// <td>Reverse polynomial (2)</td>
    /// <td>'Reverse polynomial (2)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9650</td>
    /// <td>Reverse polynomial (3)</td>
    /// <td>'Reverse polynomial (3)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9651</td>
    /// <td>Reverse polynomial (4)</td>
    /// <td>'Reverse polynomial (4)</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9652</td>
    /// <td>Complex polynomial (3)</td>
    /// <td>'Complex polynomial (3)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9653</td>
    /// <td>Complex polynomial (4)</td>
    /// <td>'Complex polynomial (4)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9654</td>
    /// <td>Reverse polynomial (13)</td>
    /// <td>'Reverse polynomial (13)'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// <tr>
    /// <td>9655</td>
    /// <td>France geocentric interpolation</td>
    /// <td>'France geocentric interpolation'</td>
    /// <td> <br/> </td>
    /// </tr>
    /// </table>
    public class GeographicTransformMethodConstraints : SearchConstraints {

        /// <summary>
        /// nameCode = #9603 - 
        /// Geocentric Translations 
        /// searchValue = 'Geocentric translations'.
        /// </summary>
        public const int GEOCENTRIC_TRANSLATIONS = 9603;

        /// <summary>
        /// nameCode = #9606 - 
        /// Position Vector 7-param. transformation 
        /// searchValue = 'Position Vector 7-param. transformation'.
        /// </summary>
        public const int POSITION_VECTOR_ROTATION = 9606;

        /// <summary>
        /// nameCode = #9607 - 
        /// Coordinate Frame rotation 
        /// searchValue = 'Coordinate Frame rotation'.
        /// </summary>
        public const int COORDINATE_FRAME_ROTATION = 9607;

        /// <summary>
        /// nameCode = #9613 - 
        /// NADCON
        /// searchValue='NADCON'.
        /// </summary>
        public const int NADCON = 9613;

        /// <summary>
        /// nameCode = #9614 - 
        /// NTv1 
        /// searchValue = 'NTv1'.
        /// </summary>
        public const int NT_V1 = 9614;

        /// <summary>
        /// nameCode = #9615 - 
        /// NTv2 
        /// searchValue = 'NTv2'.
        /// </summary>
        public const int NT_V2 = 9615;

        /// <summary>
        /// nameCode = #9619 - 
        /// Geog2D offsets 
        /// searchValue = 'Geog2D offsets'.
        /// </summary>
        public const int GEOG2D_OFFSETS = 9619;

        /// <summary>
        /// nameCode = #9620 - 
        /// Norway offshore interpolation 
        /// searchValue = 'Norway offshore interpolation'.
        /// </summary>
        public const int NORWAY_OFFSHORE_INTERP = 9620;

        /// <summary>
        /// nameCode = #9634 - 
        /// Maritime provinces polynomial 
        /// searchValue = 'Maritime provinces polynomial'.
        /// </summary>
        public const int MARITIME_PROVINCES_POLY = 9634;

        /// <summary>
        /// nameCode = #9636 - 
        /// Molodensky-Badekas 
        /// searchValue = 'Molodensky-Badekas'.
        /// </summary>
        public const int MOLODENSKY_BADEKAS = 9636;

        /// <summary>
        /// nameCode = #9645 - 
        /// General polynomial (2) 
        /// searchValue = 'General polynomial (2)'.
        /// </summary>
        public const int GEN_POLY_2 = 9645;

        /// <summary>
        /// nameCode = #9646 - 
        /// General polynomial (3) 
        /// searchValue = 'General polynomial (3)'.
        /// </summary>
        public const int GEN_POLY_3 = 9646;

        /// <summary>
        /// nameCode = #9647 - 
        /// General polynomial (4) 
        /// searchValue = 'General polynomial (4).
        /// </summary>
        public const int GEN_POLY_4 = 9647;

        /// <summary>
        /// nameCode = #9648 - 
        /// General polynomial (6) 
        /// searchValue = 'General polynomial (6)'.
        /// </summary>
        public const int GEN_POLY_6 = 9648;

        /// <summary>
        /// nameCode = #9649 - 
        /// Reverse polynomial (2) 
        /// searchValue = 'Reverse polynomial (2)'.
        /// </summary>
        public const int REV_POLY_2 = 9649;

        /// <summary>
        /// nameCode = #9650 - 
        /// Reverse polynomial (3) 
        /// searchValue = 'Reverse polynomial (3)'.
        /// </summary>
        public const int REV_POLY_3 = 9650;

        /// <summary>
        /// nameCode = #9651 - 
        /// Reverse polynomial (4) 
        /// searchValue = 'Reverse polynomial (4)'.
        /// </summary>
        public const int REV_POLY_4 = 9651;

        /// <summary>
        /// nameCode = #9652 - 
        /// Complex polynomial (3) 
        /// searchValue = 'Complex polynomial (3)'.
        /// </summary>
        public const int COMPLEX_POLY_3 = 9652;

        /// <summary>
        /// nameCode = #9653 - 
        /// Complex polynomial (4) 
        /// searchValue = 'Complex polynomial (4)'.
        /// </summary>
        public const int COMPLEX_POLY_4 = 9653;

        /// <summary>
        /// nameCode = #9654 - 
        /// Reverse polynomial (13) 
        /// searchValue = 'Reverse polynomial (13)'.
        /// </summary>
        public const int REV_POLY_13 = 9654;

        /// <summary>
        /// nameCode = #9655 - 
        /// France geocentric interpolation 
        /// searchValue = 'France geocentric interpolation'.
        /// </summary>
        public const int FRANCE_GEOC_INTERP = 9655;

        #region Properties

        /// <summary>
        /// if true than the search constraints used for this object request those 
        /// transforms that are reversible (inverse = true), and if false than the 
        /// search constraints used for this object request those transforms 
        /// that are not reversible (inverse = false), else if null, than do not 
        /// use reversible in the constraints.
        /// </summary>
        public Nullable<bool> IsReversible {
            get {
                return m_isReversible;
            }
            set {
                // Three states: true asks for reversible transforms, false for non-reversible
                // ones, and null leaves reversibility out of the search.
                m_isReversible = value;
            }
        }
        /// <summary>
        /// Starts as null, so reversibility plays no part in the search until it is set explicitly.
        /// </summary>
        private Nullable<bool> m_isReversible = null;

        #endregion
        
    }
}
