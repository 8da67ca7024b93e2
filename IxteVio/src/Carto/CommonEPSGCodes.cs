/*
 * Holds EPSG code numbers as public static integers, so callers can pass a named value instead of
 * a bare code where an EPSG number is expected. The fields are static readonly rather than const,
 * so their values are read at run time and cannot be used as switch case labels or attribute
 * arguments. Geographic datums come first, some with separate 2D and 3D codes. The WGS 84 UTM
 * zones 1 to 60 follow in north/south pairs whose codes follow a fixed arithmetic pattern.
 */
namespace IxteVio.Carto
{
    /// <summary>
    /// A partial list of useful EPSG values.
    /// <p>
    /// Original EPSG documentation is available <a href="http://www.epsg.org/#PourquoiQui">here</a>.
    /// </p>
    /// </summary>
    public sealed class CommonEPSGCodes
    {
        /// <summary>
        ///  WGS 84 (lat, long in DDD and DDD.dddd)
        /// </summary>
        public static readonly int WORLD_GEODETIC_SYSTEM_1984_2D = 4326;

        /// <summary>
        /// The 3D code is its own EPSG number and is not derived from the 2D one: 4979 minus 4326
        /// is 653, an offset that holds for no other pair here. Each dimensionality must therefore
        /// be taken from its own field.
        /// </summary>
        public static readonly int WORLD_GEODETIC_SYSTEM_1984_3D = 4979;

        /// <summary>
        /// WGS 72
        /// </summary>
        public static readonly int WORLD_GEODETIC_SYSTEM_1972_2D = 4322;

        /// <summary>
        /// The WGS 72 pair differs by 4985 - 4322 = 663, not the 653 seen for WGS 84, which
        /// confirms that no 3D code can be computed from its 2D counterpart.
        /// </summary>
        public static readonly int WORLD_GEODETIC_SYSTEM_1972_3D = 4985;

        /// <summary>
        /// Australian geodetic datum 1966
        /// </summary>
        public static readonly int AUSTRALIAN_GEODETIC_DATUM_1966_2D = 4202;

        /// <summary>
        /// Australian geodetic datum 1984
        /// </summary>
        public static readonly int AUSTRALIAN_GEODETIC_DATUM_1984_2D = 4203;

        /// <summary>
        /// European datum of 1950
        /// </summary>
        public static readonly int EUROPEAN_DATUM_1950_2D = 4230;

        /// <summary>
        /// European datum revision of 1987
        /// </summary>
        public static readonly int EUROPEAN_DATUM_1987_2D = 4231;

        /// <summary>
        /// Indonesian datum of 1974
        /// </summary>
        public static readonly int INDONESIA_DATUM_1974_2D = 4238;

        /// <summary>
        /// North American datum of 1927
        /// </summary>
        public static readonly int NORTH_AMERICAN_DATUM_1927_2D = 4267;

        /// <summary>
        /// North American datum of 1983
        /// </summary>
        public static readonly int NORTH_AMERICAN_DATUM_1983_2D = 4269;

        /// <summary>
        /// The CSRS variant has code 4617, far from the plain NAD 1983 value 4269, so the two are
        /// distinct keys even though their names share a prefix.
        /// </summary>
        public static readonly int NORTH_AMERICAN_DATUM_1983_CSRS_2D = 4617;

        /// <summary>
        /// South American datum of 1969
        /// </summary>
        public static readonly int SOUTH_AMERICAN_DATUM_1969_2D = 4618;

        /// <summary>
        /// This is the 2D member of a pair whose summary sits on the 3D field below. The pair is
        /// 4283 and 4939, again with no shared offset.
        /// </summary>
        public static readonly int GEODETIC_DATUM_OF_AUSTRALIA_1984_2D = 4283;

        /// <summary>
        /// Geodetic Datum of Australia 1984
        /// </summary>
        public static readonly int GEODETIC_DATUM_OF_AUSTRALIA_1984_3D = 4939;

        /// <summary>
        /// As with the other datum pairs, the 2D field comes before its 3D counterpart; here the
        /// codes are 4167 and 4959.
        /// </summary>
        public static readonly int NEW_ZEALAND_GEODETIC_DATUM_2000_2D = 4167;

        /// <summary>
        /// New Zealand Geodetic Datum 2000
        /// </summary>
        public static readonly int NEW_ZEALAND_GEODETIC_DATUM_2000_3D = 4959;

        //
        // WGS 84 UTM 
        //
        public static readonly int WGS84_UTM_1N = 32601;
        /// <summary>
        /// South zones use base 32700 plus the zone number and north zones use base 32600 plus the
        /// zone number. Zone 1 south is 32700 + 1 = 32701, exactly 100 above its north twin 32601.
        /// </summary>
        public static readonly int WGS84_UTM_1S = 32701;
        /// <summary>
        /// Each zone gets two adjacent fields, north then south, so a zone's pair is always found
        /// together in zone order.
        /// </summary>
        public static readonly int WGS84_UTM_2N = 32602;
        public static readonly int WGS84_UTM_2S = 32702;
        public static readonly int WGS84_UTM_3N = 32603;
        public static readonly int WGS84_UTM_3S = 32703;
        public static readonly int WGS84_UTM_4N = 32604;
        public static readonly int WGS84_UTM_4S = 32704;
        public static readonly int WGS84_UTM_5N = 32605;
        public static readonly int WGS84_UTM_5S = 32705;
        public static readonly int WGS84_UTM_6N = 32606;
        public static readonly int WGS84_UTM_6S = 32706;
        public static readonly int WGS84_UTM_7N = 32607;
        public static readonly int WGS84_UTM_7S = 32707;
        public static readonly int WGS84_UTM_8N = 32608;
        public static readonly int WGS84_UTM_8S = 32708;
        public static readonly int WGS84_UTM_9N = 32609;
        public static readonly int WGS84_UTM_9S = 32709;
        /// <summary>
        /// Two-digit zone numbers fill the last two digits of the code: zone 10 north is 32600 + 10
        /// = 32610, and its south twin 32710 is 100 higher.
        /// </summary>
        public static readonly int WGS84_UTM_10N = 32610;
        public static readonly int WGS84_UTM_10S = 32710;
        public static readonly int WGS84_UTM_11N = 32611;
        public static readonly int WGS84_UTM_11S = 32711;
        public static readonly int WGS84_UTM_12N = 32612;
        public static readonly int WGS84_UTM_12S = 32712;
        public static readonly int WGS84_UTM_13N = 32613;
        public static readonly int WGS84_UTM_13S = 32713;
        public static readonly int WGS84_UTM_14N = 32614;
        public static readonly int WGS84_UTM_14S = 32714;
        public static readonly int WGS84_UTM_15N = 32615;
        public static readonly int WGS84_UTM_15S = 32715;
        public static readonly int WGS84_UTM_16N = 32616;
        public static readonly int WGS84_UTM_16S = 32716;
        public static readonly int WGS84_UTM_17N = 32617;
        public static readonly int WGS84_UTM_17S = 32717;
        public static readonly int WGS84_UTM_18N = 32618;
        public static readonly int WGS84_UTM_18S = 32718;
        public static readonly int WGS84_UTM_19N = 32619;
        public static readonly int WGS84_UTM_19S = 32719;
        public static readonly int WGS84_UTM_20N = 32620;
        public static readonly int WGS84_UTM_20S = 32720;
        public static readonly int WGS84_UTM_21N = 32621;
        public static readonly int WGS84_UTM_21S = 32721;
        public static readonly int WGS84_UTM_22N = 32622;
        public static readonly int WGS84_UTM_22S = 32722;
        public static readonly int WGS84_UTM_23N = 32623;
        public static readonly int WGS84_UTM_23S = 32723;
        public static readonly int WGS84_UTM_24N = 32624;
        public static readonly int WGS84_UTM_24S = 32724;
        public static readonly int WGS84_UTM_25N = 32625;
        public static readonly int WGS84_UTM_25S = 32725;
        public static readonly int WGS84_UTM_26N = 32626;
        public static readonly int WGS84_UTM_26S = 32726;
        public static readonly int WGS84_UTM_27N = 32627;
        public static readonly int WGS84_UTM_27S = 32727;
        public static readonly int WGS84_UTM_28N = 32628;
        public static readonly int WGS84_UTM_28S = 32728;
        public static readonly int WGS84_UTM_29N = 32629;
        public static readonly int WGS84_UTM_29S = 32729;
        public static readonly int WGS84_UTM_30N = 32630;
        public static readonly int WGS84_UTM_30S = 32730;
        public static readonly int WGS84_UTM_31N = 32631;
        public static readonly int WGS84_UTM_31S = 32731;
        /// <summary>
        /// The same rule holds mid-range: zone 32 gives 32600 + 32 = 32632 north and 32700 + 32 =
        /// 32732 south.
        /// </summary>
        public static readonly int WGS84_UTM_32N = 32632;
        public static readonly int WGS84_UTM_32S = 32732;
        public static readonly int WGS84_UTM_33N = 32633;
        public static readonly int WGS84_UTM_33S = 32733;
        public static readonly int WGS84_UTM_34N = 32634;
        public static readonly int WGS84_UTM_34S = 32734;
        public static readonly int WGS84_UTM_35N = 32635;
        public static readonly int WGS84_UTM_35S = 32735;
        public static readonly int WGS84_UTM_36N = 32636;
        public static readonly int WGS84_UTM_36S = 32736;
        public static readonly int WGS84_UTM_37N = 32637;
        public static readonly int WGS84_UTM_37S = 32737;
        public static readonly int WGS84_UTM_38N = 32638;
        public static readonly int WGS84_UTM_38S = 32738;
        public static readonly int WGS84_UTM_39N = 32639;
        public static readonly int WGS84_UTM_39S = 32739;
        public static readonly int WGS84_UTM_40N = 32640;
        public static readonly int WGS84_UTM_40S = 32740;
        public static readonly int WGS84_UTM_41N = 32641;
        public static readonly int WGS84_UTM_41S = 32741;
        public static readonly int WGS84_UTM_42N = 32642;
        public static readonly int WGS84_UTM_42S = 32742;
        public static readonly int WGS84_UTM_43N = 32643;
        public static readonly int WGS84_UTM_43S = 32743;
        public static readonly int WGS84_UTM_44N = 32644;
        public static readonly int WGS84_UTM_44S = 32744;
        /// <summary>
        /// Given any zone z from 1 to 60, the north code is 32600 + z and the south code is 32700 +
        /// z; zone 45 gives 32645 and 32745, matching these two fields.
        /// </summary>
        public static readonly int WGS84_UTM_45N = 32645;
        public static readonly int WGS84_UTM_45S = 32745;
        public static readonly int WGS84_UTM_46N = 32646;
        public static readonly int WGS84_UTM_46S = 32746;
        public static readonly int WGS84_UTM_47N = 32647;
        public static readonly int WGS84_UTM_47S = 32747;
        public static readonly int WGS84_UTM_48N = 32648;
        public static readonly int WGS84_UTM_48S = 32748;
        public static readonly int WGS84_UTM_49N = 32649;
        public static readonly int WGS84_UTM_49S = 32749;
        public static readonly int WGS84_UTM_50N = 32650;
        public static readonly int WGS84_UTM_50S = 32750;
        public static readonly int WGS84_UTM_51N = 32651;
        public static readonly int WGS84_UTM_51S = 32751;
        public static readonly int WGS84_UTM_52N = 32652;
        public static readonly int WGS84_UTM_52S = 32752;
        public static readonly int WGS84_UTM_53N = 32653;
        public static readonly int WGS84_UTM_53S = 32753;
        public static readonly int WGS84_UTM_54N = 32654;
        public static readonly int WGS84_UTM_54S = 32754;
        public static readonly int WGS84_UTM_55N = 32655;
        public static readonly int WGS84_UTM_55S = 32755;
        public static readonly int WGS84_UTM_56N = 32656;
        public static readonly int WGS84_UTM_56S = 32756;
        public static readonly int WGS84_UTM_57N = 32657;
        public static readonly int WGS84_UTM_57S = 32757;
        public static readonly int WGS84_UTM_58N = 32658;
        public static readonly int WGS84_UTM_58S = 32758;
        public static readonly int WGS84_UTM_59N = 32659;
        public static readonly int WGS84_UTM_59S = 32759;
        /// <summary>
        /// Zone 60 is the last zone defined, so north codes run from 32601 to 32660 and south codes
        /// from 32701 to 32760. Values from 32661 to 32700 have no field in this class.
        /// </summary>
        public static readonly int WGS84_UTM_60N = 32660;
        public static readonly int WGS84_UTM_60S = 32760;
    }
}
