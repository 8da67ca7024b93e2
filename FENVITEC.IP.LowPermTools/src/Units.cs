/*
 * Converts numbers, singly or in arrays, between unit strings such as "lbm/ft3", "Mscf" or
 * "kgf/cm2". Each unit string is reduced to a canonical SI unit string and a factor, and a value
 * is converted by multiplying by the from-factor and dividing by the to-factor. The constructor
 * fills index-aligned lookup arrays: units with their SI names, factors and si/uk types, two
 * prefix tables, and an alias table. Uconvert first tries a switch of hand-written conversions
 * that are not a plain ratio (temperature offsets, API gravity, a few pressure and viscosity
 * pairs), then calls SiConv on each string. Parse and dimension errors go through UnitError, which
 * shows a modal message box and returns a null unit with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;

namespace FENVITEC.IP.LowPermTools
{
    /// <summary>
    /// Holds all unit tables as instance state, built once in the constructor. The conversion
    /// methods only read these tables, so one instance can serve any number of conversions; the
    /// public setters are the only way the tables change after construction.
    /// </summary>
    public class Units
    {
        /* UNIT MODULE
         * 
         * This module contains collections of conventional units and
         * function to convert from one unit to another.
         * 
         * The following table summarizes the unit abreviations and short descriptions.
         * 
         * MASS UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         * g            gram                            1            g
         * lbm          pound-mass                      453.59237    g
         * ton          short ton                       907184.74    g
         * tonne        metric ton                      1000000      g
         * slug         slug                            14593.90294  g
         * stone        stone                           6350.29318   g
         * 
         * LENGTH UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         * in           inch                            0.0254       m
         * ft           foot                            0.3048       m
         * yd           yard                            0.9144       m
         * mi           mile                            1609.344     m
         * m            meter                           1            m
         * prsc         parsec                          3.08578E+16  m
         * pt           printing point                  0.000352778  m
         * 
         * PRESSURE UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         *          
         * psi          pounds per square inch absolute 6894.75      pa
         * inhg         inches mercury                  3386.39      pa
         * inw          inches water                    248.84       pa
         * atm          atmosphere                      101325.00    pa
         * torr         torr                            133.32       pa
         * pa           pascals                         1            pa      si
         * bar          bars                            100000       pa      si
         * 
         * AREA UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         *          
         * acre         acre                            4046.86      m2
         * hect         hectare                         10000        m2
         * sect         square mile (section)           2589988.14   m2
         * twsp         township                        93239571.77  m2
         * 
         * TIME UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         *          
         * s            seconds                         1            s       si
         * hr           hours                           3600         s
         * min          minutes                         60           s
         * day          days                            86400        s
         * 
         * VOLUME UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         * 
         * gal          gallons                         0.00378541   m3
         * bbl          barrel                          0.15898730   m3
         * l            liter                           0.001        m3      si
         * scf          standard cubic feet (14.7 psi)  0.028316845  m3
         * scc          standard cubic cm (14.7psi)     1E-06        m3      si
         * 
         * TEMPERATURE UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         * 
         * F            degrees farenheit               0.55555555   K
         * R            degrees rankin                  0.55555556   K
         * 
         * unit         description                     conversion
         * un1          un2
         * 
         * C            degree celsius                  1            K       si
         * K            kelvin                          1            K       si
         * 
         * FORCE UNITS
         * 
         * unit                                         conversion
         * un1          un2
         * 
         * nwtn         newton                          1            nwtn    si
         * lbf          pound force                     4.448221615  nwtn
         * kgf          kilogram force                  9.80665      nwtn
         * dyne         dyne                            1E-05        nwtn
         * 
         * 
         * ANGLE UNITS
         * 
         * unit                                         conversion
         * un1          un2
         * 
         * deg          degrees                         0.0175       rad
         * rev          revolutions                     6.283185     rad
         * rad          radians                         1            rad     si
         * 
         * ELECTRIC CURRENT UNITS
         * 
         * unit                                         conversion
         * un1          un2
         * 
         * amp          ampere                          1            amp     si
         * 
         * ENERGY UNITS
         * 
         * unit                                         conversion
         * un1          un2
         * 
         * j            joule                           1            j       si
         * btu          british thermal unit            1055.05585   j
         * cal          calorie                         4.1868       j       si
         * 
         * LUMINOUS INTENSITY UNITS
         * 
         * unit                                         conversion
         * un1          un2
         * 
         * cand         candela                         1            cand    si
         * 
         * MISCELLANEOUS UNITS
         * 
         * unit         description                     conversion
         * un1          un2
         * 
         * p            poise (dynamic viscosity)       1            p       si
         * 1            base unit (dimension)           1            1       si
         * darcy           darcy                        9.869233E-13 m2      si
         * mol          mol 
         * ppm          parts per million by volume     0.000001     vfrac   si
         * e            electrical stability            1            1       si
         * api          API degree of gravity           1            1       si
         * 
         * the following example illustrates the use of the class
         * 
         *     object[] test = this.Uconvert(100.0, "F", "C");
         * 
         * test[0] contains the new units ("C") and test[1] contains the
         * converted value 37.777777777777779 (100 F = 37.78 C) as a double.
         * 
         */

        MathFns math = new MathFns();

        /// <summary>
        /// unitNames, siUnitNames, siConvFac and unitType are parallel: entry i of each describes
        /// the same unit. The one-element arrays are placeholders that the constructor replaces.
        /// </summary>
        string[] unitNames = new string[1];
        string[] siUnitNames = new string[1];
        /// <summary>
        /// Multiplier from the named unit to its SI base, e.g. 0.3048 for "ft" to "m".
        /// </summary>
        double[] siConvFac = new double[1];
        /// <summary>
        /// Holds "si" or "uk" per unit. It picks which prefix table applies in SiConv and whether
        /// the prefix is raised to the operand's power along with the unit factor.
        /// </summary>
        string[] unitType = new string[1];
        /// <summary>
        /// siPrefixNames pairs with siPrefixFac, and ukPrefixNames with ukPrefixFac, by index.
        /// </summary>
        string[] siPrefixNames = new string[1];
        double[] siPrefixFac = new double[1];
        string[] ukPrefixNames = new string[1];
        double[] ukPrefixFac = new double[1];
        /// <summary>
        /// baseNames and aliasNames are parallel. After construction they hold every alias row plus
        /// every unit name mapped to itself, sorted by alias.
        /// </summary>
        string[] baseNames = new string[1];
        string[] aliasNames = new string[1];

        /// <summary>
        /// Builds every table in code. A new unit needs its row here and a larger first dimension
        /// for defIn, and any new spelling needs a row in defInST whose base is an existing unit
        /// name.
        /// </summary>
        public Units()
        {
            // Each row is: unit name, SI base name, factor to that base, and "si" or "uk". The
            // first dimension must equal the number of rows filled (65). The copy loops below read
            // every row, so an unfilled row would put null names and a zero factor into the
            // tables.
            object[,] defIn = new object[65, 4];
            int i = 0;

            defIn[i, 0] = "g";
            defIn[i, 1] = "g";
            // The factor multiplies a value in this unit to give the SI base, so a unit that is
            // its own base has factor 1.
            defIn[i, 2] = 1.00;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "lbm";
            defIn[i, 1] = "g";
            defIn[i, 2] = 453.59237;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "ton";
            defIn[i, 1] = "g";
            defIn[i, 2] = 907184.74;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "tonne";
            defIn[i, 1] = "g";
            defIn[i, 2] = 1000000.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "slug";
            defIn[i, 1] = "g";
            defIn[i, 2] = 14593.90294;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "stone";
            defIn[i, 1] = "g";
            defIn[i, 2] = 6350.29318;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "in";
            defIn[i, 1] = "m";
            defIn[i, 2] = 0.0254;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "ft";
            defIn[i, 1] = "m";
            defIn[i, 2] = 0.3048;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "yd";
            defIn[i, 1] = "m";
            defIn[i, 2] = 0.9144;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "nmi";
            defIn[i, 1] = "m";
            defIn[i, 2] = 1852.00;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "mi";
            defIn[i, 1] = "m";
            defIn[i, 2] = 1609.344;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "m";
            defIn[i, 1] = "m";
            defIn[i, 2] = 1.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "prsc";
            defIn[i, 1] = "m";
            defIn[i, 2] = 30857292640000000d;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "pt";
            defIn[i, 1] = "m";
            defIn[i, 2] = 0.0003527777778;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "psi";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 6894.757293;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "inhg";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 3386.388158;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "inw";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 248.84;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "atm";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 101325.0;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "torr";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 133.3223684;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "pa";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 1.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "bar";
            defIn[i, 1] = "pa";
            defIn[i, 2] = 100000.0;
            defIn[i, 3] = "si";
            i = i + 1;

            // For acre, hect, sect, twsp, barn, darcy, gal, bbl, scf, l and scc, SiConv reads this
            // factor but then overwrites it in its length-based rewrite. Editing these factors
            // here does not change the results for those units.
            defIn[i, 0] = "acre";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 4046.856422;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "hect";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 10000.0;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "sect";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 2589988.11;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "twsp";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 93239571.97;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "barn";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 1.0E-14;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "darcy";
            defIn[i, 1] = "m2";
            defIn[i, 2] = 9.869233E-11;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "s";
            defIn[i, 1] = "s";
            defIn[i, 2] = 1.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "hr";
            defIn[i, 1] = "s";
            defIn[i, 2] = 3600.0;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "min";
            defIn[i, 1] = "s";
            defIn[i, 2] = 60.0;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "day";
            defIn[i, 1] = "s";
            defIn[i, 2] = 86400.0;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "gal";
            defIn[i, 1] = "m3";
            defIn[i, 2] = 0.003785411784;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "bbl";
            defIn[i, 1] = "m3";
            defIn[i, 2] = 0.1589872949;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "l";
            defIn[i, 1] = "m3";
            defIn[i, 2] = 0.001;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "scf";
            defIn[i, 1] = "m3";
            // Stored as the cube of the ft factor, computed with Math.Pow the same way as in
            // SiConv's "scf" rewrite.
            defIn[i, 2] = Math.Pow(0.3048D, 3d);
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "scc";
            defIn[i, 1] = "m3";
            defIn[i, 2] = 0.000001;
            defIn[i, 3] = "si";
            i = i + 1;

            // F and R share the interval factor 1/1.8 to K, so in the general path they scale
            // temperature differences, for example inside "F/ft". Absolute readings between bare
            // F, R, C and K mostly go through Uconvert's switch, which applies the offsets.
            defIn[i, 0] = "F";
            defIn[i, 1] = "K";
            defIn[i, 2] = 0.5555555555555556;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "R";
            defIn[i, 1] = "K";
            defIn[i, 2] = 0.5555555555555556;
            defIn[i, 3] = "uk";
            i = i + 1;

            // C has factor 1 to K. When C sits inside a compound unit it scales like a K interval,
            // with no 273.15 offset.
            defIn[i, 0] = "C";
            defIn[i, 1] = "K";
            defIn[i, 2] = 1.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "K";
            defIn[i, 1] = "K";
            defIn[i, 2] = 1.0;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "nwtn";
            defIn[i, 1] = "nwtn";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "lbf";
            defIn[i, 1] = "nwtn";
            defIn[i, 2] = 4.448221615;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "kgf";
            defIn[i, 1] = "nwtn";
            defIn[i, 2] = 9.80665;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "dyne";
            defIn[i, 1] = "nwtn";
            defIn[i, 2] = 0.00001;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "deg";
            defIn[i, 1] = "rad";
            defIn[i, 2] = 0.017453292519943295;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "rev";
            defIn[i, 1] = "rad";
            defIn[i, 2] = 6.283185307179586;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "rad";
            defIn[i, 1] = "rad";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "amp";
            defIn[i, 1] = "amp";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "j";
            defIn[i, 1] = "j";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "btu";
            defIn[i, 1] = "j";
            defIn[i, 2] = 1055.055853;
            defIn[i, 3] = "uk";
            i = i + 1;

            defIn[i, 0] = "cal";
            defIn[i, 1] = "j";
            defIn[i, 2] = 4.1868;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "cand";
            defIn[i, 1] = "cand";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "p";
            defIn[i, 1] = "p";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            // Dimensionless unit "1". SiConv maps any operand beginning with the digit 1 to this
            // row, and leaves the name "1" out when it builds a compound SI string.
            defIn[i, 0] = "1";
            defIn[i, 1] = "1";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "molf";
            defIn[i, 1] = "molf";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "ppm";
            defIn[i, 1] = "vfrac";
            defIn[i, 2] = 0.000001;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "vfrac";
            defIn[i, 1] = "vfrac";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "wfrac";
            defIn[i, 1] = "wfrac";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            // "%" maps to "frac" with factor 0.01. Converting 25 "%" to "frac" gives 25 * 0.01 / 1
            // = 0.25 through the general path.
            defIn[i, 0] = "%";
            defIn[i, 1] = "frac";
            defIn[i, 2] = 0.01;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "frac";
            defIn[i, 1] = "frac";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "mol";
            defIn[i, 1] = "mol";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "e";
            defIn[i, 1] = "e";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            defIn[i, 0] = "ohmm";
            defIn[i, 1] = "ohmm";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            // Identity row so that "api" parses. Its relation to density is nonlinear and lives in
            // Uconvert's switch; in the general path, "api" matches only itself.
            defIn[i, 0] = "api";
            defIn[i, 1] = "api";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";
            i = i + 1;

            // This row does not advance i, so i ends at 64 and exactly 65 rows are filled.
            defIn[i, 0] = "eq";
            defIn[i, 1] = "eq";
            defIn[i, 2] = 1;
            defIn[i, 3] = "si";

            // The four copy loops split the rows into the parallel arrays, keeping row i at index
            // i in each.
            string[] ufrom = new string[defIn.GetLength(0)];
            for (i = 0; i < defIn.GetLength(0); i++)
            {
                ufrom[i] = (string)defIn[i, 0];
            }
            this.UnitNames = ufrom;

            string[] utoUn = new string[defIn.GetLength(0)];
            for (i = 0; i < defIn.GetLength(0); i++)
            {
                utoUn[i] = (string)defIn[i, 1];
            }
            this.SiUnitNames = utoUn;

            double[] factor = new double[defIn.GetLength(0)];
            for (i = 0; i < defIn.GetLength(0); i++)
            {
                factor[i] = Convert.ToDouble(defIn[i, 2]);
            }
            this.SiConvFac = factor;

            string[] ut = new string[defIn.GetLength(0)];
            for (i = 0; i < defIn.GetLength(0); i++)
            {
                ut[i] = (string)defIn[i, 3];
            }
            this.UnitType = ut;

            // A prefix is accepted in SiConv only when the rest of the operand is a known alias.
            // The prefixes are tried in this order, then the UK list, and the first reading that
            // works is kept.
            object[,] defUnitInfoSp = new object[16, 2];

            defUnitInfoSp[0, 0] = "E";
            defUnitInfoSp[0, 1] = 1000000000000000000D;

            defUnitInfoSp[1, 0] = "P";
            defUnitInfoSp[1, 1] = 1000000000000000d;

            defUnitInfoSp[2, 0] = "T";
            defUnitInfoSp[2, 1] = 1000000000000d;

            defUnitInfoSp[3, 0] = "G";
            defUnitInfoSp[3, 1] = 1000000000d;

            defUnitInfoSp[4, 0] = "M";
            defUnitInfoSp[4, 1] = 1000000d;

            defUnitInfoSp[5, 0] = "k";
            defUnitInfoSp[5, 1] = 1000.00;

            defUnitInfoSp[6, 0] = "h";
            defUnitInfoSp[6, 1] = 100.00;

            defUnitInfoSp[7, 0] = "da";
            defUnitInfoSp[7, 1] = 10.00;

            defUnitInfoSp[8, 0] = "d";
            defUnitInfoSp[8, 1] = 0.1;

            defUnitInfoSp[9, 0] = "c";
            defUnitInfoSp[9, 1] = 0.01;

            defUnitInfoSp[10, 0] = "m";
            defUnitInfoSp[10, 1] = 0.001;

            defUnitInfoSp[11, 0] = "u";
            defUnitInfoSp[11, 1] = 0.000001;

            defUnitInfoSp[12, 0] = "n";
            defUnitInfoSp[12, 1] = 0.000000001;

            defUnitInfoSp[13, 0] = "p";
            defUnitInfoSp[13, 1] = 0.000000000001;

            defUnitInfoSp[14, 0] = "f";
            defUnitInfoSp[14, 1] = 0.000000000000001;

            defUnitInfoSp[15, 0] = "a";
            defUnitInfoSp[15, 1] = 0.000000000000000001;

            string[] si = new string[defUnitInfoSp.GetLength(0)];
            for (i = 0; i < defUnitInfoSp.GetLength(0); i++)
            {
                si[i] = (string)defUnitInfoSp[i, 0];
            }
            this.SiPrefixNames = si;

            double[] sf = new double[defUnitInfoSp.GetLength(0)];
            for (i = 0; i < defUnitInfoSp.GetLength(0); i++)
            {
                sf[i] = Convert.ToDouble(defUnitInfoSp[i, 1]);
            }
            this.SiPrefixFac = sf;

            // UK-style multipliers: "M" is 1000 and "MM" is 1e6, so "Mscf" is 1000 scf. "T" and
            // "M" also appear in the SI list. SiConv takes the factor from this table or the SI
            // one according to the unit's type, not according to which list matched the text.
            object[,] defUnitInfoUk = new object[4, 2];

            defUnitInfoUk[0, 0] = "T";
            defUnitInfoUk[0, 1] = 1000000000000.0;

            defUnitInfoUk[1, 0] = "B";
            defUnitInfoUk[1, 1] = 1000000000.0;

            defUnitInfoUk[2, 0] = "MM";
            defUnitInfoUk[2, 1] = 1000000.0;

            defUnitInfoUk[3, 0] = "M";
            defUnitInfoUk[3, 1] = 1000.0;

            string[] uk = new string[defUnitInfoUk.GetLength(0)];
            for (i = 0; i < defUnitInfoUk.GetLength(0); i++)
            {
                uk[i] = (string)defUnitInfoUk[i, 0];
            }
            this.UkPrefixNames = uk;

            double[] uf = new double[defUnitInfoUk.GetLength(0)];
            for (i = 0; i < defUnitInfoUk.GetLength(0); i++)
            {
                uf[i] = Convert.ToDouble(defUnitInfoUk[i, 1]);
            }
            this.UkPrefixFac = uf;

            // i restarts at -1 and is incremented before the first row, so alias rows fill from
            // index 0.
            i = -1;

            // Column 0 is the base unit name and column 1 the accepted spelling; 56 rows are
            // filled. Every base must exist in UnitNames, because SiConv looks it up with MSearch
            // and uses the index without checking for -1.
            string[,] defInST = new string[56, 2];
            i = i + 1;

            defInST[i, 0] = "g";
            defInST[i, 1] = "gram";
            i = i + 1;

            defInST[i, 0] = "in";
            defInST[i, 1] = "inch";
            i = i + 1;

            defInST[i, 0] = "ft";
            defInST[i, 1] = "foot";
            i = i + 1;

            defInST[i, 0] = "ft";
            defInST[i, 1] = "feet";
            i = i + 1;

            defInST[i, 0] = "yd";
            defInST[i, 1] = "yard";
            i = i + 1;

            defInST[i, 0] = "mi";
            defInST[i, 1] = "mile";
            i = i + 1;

            defInST[i, 0] = "mi";
            defInST[i, 1] = "miles";
            i = i + 1;

            defInST[i, 0] = "m";
            defInST[i, 1] = "meter";
            i = i + 1;

            defInST[i, 0] = "m";
            defInST[i, 1] = "meters";
            i = i + 1;

            defInST[i, 0] = "m";
            defInST[i, 1] = "metre";
            i = i + 1;

            defInST[i, 0] = "m";
            defInST[i, 1] = "metres";
            i = i + 1;

            defInST[i, 0] = "prsc";
            defInST[i, 1] = "parsec";
            i = i + 1;

            defInST[i, 0] = "pt";
            defInST[i, 1] = "point";
            i = i + 1;

            defInST[i, 0] = "pt";
            defInST[i, 1] = "points";
            i = i + 1;

            // psig maps to psi exactly like psia, so a psig value is scaled as psi with no gauge
            // offset added.
            defInST[i, 0] = "psi";
            defInST[i, 1] = "psia";
            i = i + 1;

            defInST[i, 0] = "pa";
            defInST[i, 1] = "paa";
            i = i + 1;

            defInST[i, 0] = "psi";
            defInST[i, 1] = "psig";
            i = i + 1;

            defInST[i, 0] = "inhg";
            defInST[i, 1] = "inchhg";
            i = i + 1;

            defInST[i, 0] = "inw";
            defInST[i, 1] = "inchwat";
            i = i + 1;

            defInST[i, 0] = "inw";
            defInST[i, 1] = "inchwater";
            i = i + 1;

            defInST[i, 0] = "atm";
            defInST[i, 1] = "atmosphere";
            i = i + 1;

            defInST[i, 0] = "atm";
            defInST[i, 1] = "atmospheres";
            i = i + 1;

            defInST[i, 0] = "hect";
            defInST[i, 1] = "hectare";
            i = i + 1;

            defInST[i, 0] = "hect";
            defInST[i, 1] = "ha";
            i = i + 1;

            defInST[i, 0] = "sect";
            defInST[i, 1] = "section";
            i = i + 1;

            defInST[i, 0] = "twsp";
            defInST[i, 1] = "township";
            i = i + 1;

            defInST[i, 0] = "s";
            defInST[i, 1] = "sec";
            i = i + 1;

            defInST[i, 0] = "s";
            defInST[i, 1] = "second";
            i = i + 1;

            defInST[i, 0] = "hr";
            defInST[i, 1] = "hour";
            i = i + 1;

            defInST[i, 0] = "min";
            defInST[i, 1] = "minute";
            i = i + 1;

            // "d" is also the SI deci prefix. SiConv tries an exact alias match first, so a bare
            // "d" operand means day, and "d" acts as a prefix only when another unit name follows
            // it, as in "dm".
            defInST[i, 0] = "day";
            defInST[i, 1] = "dy";
            i = i + 1;

            defInST[i, 0] = "day";
            defInST[i, 1] = "d";
            i = i + 1;

            defInST[i, 0] = "gal";
            defInST[i, 1] = "gallon";
            i = i + 1;

            defInST[i, 0] = "bbl";
            defInST[i, 1] = "barrel";
            i = i + 1;

            defInST[i, 0] = "bbl";
            defInST[i, 1] = "stb";
            i = i + 1;

            defInST[i, 0] = "l";
            defInST[i, 1] = "liter";
            i = i + 1;

            defInST[i, 0] = "scc";
            defInST[i, 1] = "cc";
            i = i + 1;

            defInST[i, 0] = "F";
            defInST[i, 1] = "Fahrenheit";
            i = i + 1;

            defInST[i, 0] = "R";
            defInST[i, 1] = "Rankin";
            i = i + 1;

            defInST[i, 0] = "C";
            defInST[i, 1] = "Celsius";
            i = i + 1;

            defInST[i, 0] = "C";
            defInST[i, 1] = "Centigrade";
            i = i + 1;

            defInST[i, 0] = "K";
            defInST[i, 1] = "Kelvin";
            i = i + 1;

            defInST[i, 0] = "nwtn";
            defInST[i, 1] = "newton";
            i = i + 1;

            defInST[i, 0] = "deg";
            defInST[i, 1] = "degree";
            i = i + 1;

            defInST[i, 0] = "deg";
            defInST[i, 1] = "degrees";
            i = i + 1;

            defInST[i, 0] = "rev";
            defInST[i, 1] = "revolutions";
            i = i + 1;

            defInST[i, 0] = "rad";
            defInST[i, 1] = "radian";
            i = i + 1;

            defInST[i, 0] = "amp";
            defInST[i, 1] = "ampere";
            i = i + 1;

            defInST[i, 0] = "j";
            defInST[i, 1] = "joule";
            i = i + 1;

            defInST[i, 0] = "cal";
            defInST[i, 1] = "calorie";
            i = i + 1;

            defInST[i, 0] = "cand";
            defInST[i, 1] = "candela";
            i = i + 1;

            defInST[i, 0] = "p";
            defInST[i, 1] = "poise";
            i = i + 1;

            defInST[i, 0] = "darcy";
            defInST[i, 1] = "drcy";
            i = i + 1;

            defInST[i, 0] = "ppm";
            defInST[i, 1] = "ppmv";
            i = i + 1;

            defInST[i, 0] = "frac";
            defInST[i, 1] = "fraction";
            i = i + 1;

            defInST[i, 0] = "mol";
            defInST[i, 1] = "mole";

            // Copies the two alias columns into BaseNames and AliasNames, keeping row i aligned in
            // both.
            string[] baseName = new string[defInST.GetLength(0)];
            for (i = 0; i < defInST.GetLength(0); i++)
            {
                baseName[i] = defInST[i, 0];
            }
            this.BaseNames = baseName;

            string[] alsName = new string[defInST.GetLength(0)];
            for (int j = 0; j < defInST.GetLength(0); j++)
            {
                alsName[j] = defInST[j, 1];
            }
            this.AliasNames = alsName;

            // Both calls pass UnitNames in the same position, so AliasNames and BaseNames stay
            // paired by index. Units with no alias row, such as "lbm" or "bar", reach SiConv's
            // alias scan only through this step.
            this.AliasNames = math.Catenate(AliasNames, UnitNames);
            this.BaseNames = math.Catenate(BaseNames, UnitNames);

            // Sorts the aliases and moves the base names with them, so the pairs stay aligned. The
            // default string comparer is culture-sensitive, and Uconvert applies its alias
            // replacements in this sorted order.
            Array.Sort(AliasNames, BaseNames);


        } //end constructor

        /// <summary>
        /// Like every table property, this one has a public setter. A replacement must keep the
        /// same length and order as SiUnitNames, SiConvFac and UnitType, since SiConv indexes all
        /// four with the same index.
        /// </summary>
        public string[] UnitNames
        {
            get { return unitNames; }
            set { unitNames = value; }
        }

        public string[] SiUnitNames
        {
            get { return siUnitNames; }
            set { siUnitNames = value; }
        }

        public double[] SiConvFac
        {
            get { return siConvFac; }
            set { siConvFac = value; }
        }

        public string[] UnitType
        {
            get { return unitType; }
            set { unitType = value; }
        }

        public string[] SiPrefixNames
        {
            get { return siPrefixNames; }
            set { siPrefixNames = value; }
        }

        public double[] SiPrefixFac
        {
            get { return siPrefixFac; }
            set { siPrefixFac = value; }
        }

        public string[] UkPrefixNames
        {
            get { return ukPrefixNames; }
            set { ukPrefixNames = value; }
        }

        public double[] UkPrefixFac
        {
            get { return ukPrefixFac; }
            set { ukPrefixFac = value; }
        }

        /// <summary>
        /// BaseNames and AliasNames are read together by index; replacing one without the other
        /// misaligns every alias lookup in SiConv.
        /// </summary>
        public string[] BaseNames
        {
            get { return baseNames; }
            set { baseNames = value; }
        }

        public string[] AliasNames
        {
            get { return aliasNames; }
            set { aliasNames = value; }
        } //end AliasNames

        /// <summary>
        /// Converts one value and returns only the number. A value that MathFns.IsValueNull accepts
        /// is returned unchanged, without parsing the units. Any failure gives -1.0, so a genuine
        /// result of -1 (e.g. -1 C) looks the same as a failure.
        /// </summary>
        public double UconvertNU(double val, string un1, string un2)
        {
            if (MathFns.IsValueNull(val))
            {
                return val;
            }
            else
            {

                // On failure slot 1 holds either the boxed int -1 from Uconvert's defaults or the
                // boxed double -1 from UnitError. Unboxing the int throws into the catch, and the
                // double unboxes to -1 directly.
                object[] conv = this.Uconvert(val, un1, un2);
                try
                {
                    return (double)conv[1];
                }
                catch
                {
                    return -1.0;
                }
            }
        } //end UconvertNU

        /// <summary>
        /// Array form that returns only the converted values. On failure slot 1 holds a boxed -1
        /// instead of a double[], so the cast throws InvalidCastException to the caller; unlike the
        /// single-value overload, there is no catch here.
        /// </summary>
        public double[] UconvertNU(double[] val, string un1, string un2)
        {
            //this method returns only the conversion from one set of units to another.
            //the new units (un2) are not returned.

            object[] convA = this.Uconvert(val, un1, un2);
            double[] res = (double[])convA[1];

            return res;
        } //end UconvertNU

        /// <summary>
        /// Wraps val in a one-element array, runs the array conversion, and on success replaces the
        /// array in slot 1 with its single element. Callers get [unit string, double] on success
        /// and the array call's failure result unchanged otherwise.
        /// </summary>
        public object[] Uconvert(double val, string un1, string un2)
        {
            object[] res = new object[2];
            res[0] = null;
            res[1] = -1;

            double[] valA = new double[1];
            valA[0] = val;

            res = this.Uconvert(valA, un1, un2);

            // A null unit marks failure; slot 1 then does not hold a double[], so the unwrap is
            // skipped.
            if (res[0] != null)
            {
                double[] t = (double[])res[1];
                res[1] = Convert.ToDouble(t[0]);
            }

            return res;
        }

        /// <summary>
        /// Returns [unit string, double[]]. Each element is converted on its own, and elements for
        /// which MathFns.IsValueNull is true are copied through unchanged in every branch except "K
        /// to ". The caller's array is never written to; results always go into the new val array.
        /// </summary>
        public object[] Uconvert(double[] val1, string un1, string un2)
        {

            //explanation:
            //if either un1 or un2 is unknown the conversion is skipped and res[1] = -1

            // res[0] - string containing new units for converted value
            // res[1] - double containing converted value

            object[] res = new object[2];
            res[0] = null;
            // Failure defaults: a null unit and a boxed int -1. Paths that return early without
            // calling UnitError hand these back unchanged.
            res[1] = (int)-1;

            //trim blanks from front and back
            un1 = this.DB(un1);
            // DB removes every space, not just the outer ones, so "lbm / ft3" and "lbm/ft3" reach
            // the same cases. A null unit string throws here.
            un2 = this.DB(un2);

            // Only the case where both strings are empty returns without a message. An empty un1
            // with a non-empty un2 goes on to SiConv(""), which finds one empty operand and shows
            // the "adjops" message.
            if (0 == un1.Length && 0 == un2.Length)
            {
                return res;
            }

            //replace alias with base unit strings
            string un1C = un1;
            string un2C = un2;
            // These rewritten copies are used only to match the switch keys below. Replace is an
            // ordinal substring replacement applied in sorted alias order, so an alias embedded in
            // a longer string is rewritten too. un1 and un2 themselves stay as given for SiConv
            // and for the returned unit.
            for (int i = 0; i < this.AliasNames.Length; i++)
            {
                un1C = un1C.Replace(AliasNames[i], BaseNames[i]);
                un2C = un2C.Replace(AliasNames[i], BaseNames[i]);
            }

            //array of converted values
            double[] val = new double[val1.Length];

            // Keys read "<from> to <to>", and an empty target gives keys like "F to ", meaning "to
            // the SI base". Example: "F" and "C" give "F to C", so 100 becomes (100 - 32) / 1.8 =
            // 37.777...
            switch (un1C.ToString() + " to " + un2C.ToString())
            {
                // Temperature readings need an offset, which the factor-only path below cannot
                // apply, so bare temperature pairs are handled here. With an empty target the
                // result is in K.
                case "F to ":
                    res[0] = "K";
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 212 F gives 273.15 + 180 / 1.8 = 373.15 K.
                            val[i] = 273.15 + (val1[i] - 32.0) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "R to ":
                    res[0] = "K";
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 491.67 R gives 273.15 + 0 / 1.8 = 273.15 K.
                            val[i] = 273.15 + (val1[i] - 491.67) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "C to ":
                    res[0] = "K";
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] + 273.15;
                        }
                    }
                    res[1] = val;
                    return res;

                // An identity copy. Unlike every other branch, this loop copies null-marked values
                // without testing them, which gives the same result since they are copied either
                // way.
                case "K to ":
                    res[0] = "K";
                    for (int i = 0; i < val1.Length; i++)
                    {
                        val[i] = val1[i];
                    }
                    res[1] = val;
                    return res;

                case "F to C":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 212 F gives 180 / 1.8 = 100 C.
                            val[i] = (val1[i] - 32.0) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "F to K":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 273.15 + (val1[i] - 32.0) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "F to R":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 32 F gives 32 + 459.67 = 491.67 R.
                            val[i] = 459.67 + val1[i];
                        }
                    }
                    res[1] = val;
                    return res;

                case "R to C":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 671.67 R gives 180 / 1.8 = 100 C.
                            val[i] = (val1[i] - 491.67) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "R to K":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 273.15 + (val1[i] - 491.67) / 1.8;
                        }
                    }
                    res[1] = val;
                    return res;

                case "R to F":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] - 459.67;
                        }
                    }
                    res[1] = val;
                    return res;

                case "C to F":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 100 C gives 180 + 32 = 212 F.
                            val[i] = (1.8 * val1[i]) + 32.0;
                        }
                    }
                    res[1] = val;
                    return res;

                case "C to R":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 0 C gives 491.67 R.
                            val[i] = (1.8 * val1[i]) + 491.67;
                        }
                    }
                    res[1] = val;
                    return res;

                case "C to K":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] + 273.15;
                        }
                    }
                    res[1] = val;
                    return res;

                case "K to C":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 373.15 K gives 100 C.
                            val[i] = val1[i] - 273.15;
                        }
                    }
                    res[1] = val;
                    return res;

                case "K to F":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 273.15 K gives 1.8 * 0 + 32 = 32 F.
                            val[i] = 1.8 * (val1[i] - 273.15) + 32.0;
                        }
                    }
                    res[1] = val;
                    return res;

                // API gravity is a nonlinear function of density, so it cannot be a table factor.
                // Example: 10 API gives 141.5 / (131.5 + 10) = 1.0 g/cm3.
                case "api to g/cm3":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 141.5 / (131.5 + val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                case "g/cm3 to api":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Inverse of the formula above: 1.0 g/cm3 gives (141.5 - 131.5) / 1 =
                            // 10 API. A density of 0 yields an infinity from double division
                            // rather than an exception.
                            val[i] = (141.5 - 131.5 * val1[i]) / (val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                case "api to kg/m3":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Same curve in kg/m3, scaled by 1000: 10 API gives 141500 / 141.5 =
                            // 1000.
                            val[i] = 141500 / (131.5 + val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                case "kg/m3 to api":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Example: 1000 kg/m3 gives (141.5 - 131.5) / 1 = 10 API.
                            val[i] = (141.5 - 0.1315 * val1[i]) / (0.001 * val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                case "api to lbm/gal":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Computes g/cm3 from the API formula, then converts that density to
                            // lbm/gal through a nested general-path call. If the nested conversion
                            // fails, that element becomes -1.0 and a message box is shown for it.
                            val[i] = UconvertNU((141.5 / (131.5 + val1[i])), "g/cm3", "lbm/gal");
                        }
                    }
                    res[1] = val;
                    return res;

                case "lbm/gal to api":
                    res[0] = un2;

                    // Converts the whole array to g/cm3 first, then reuses the g/cm3 formula. The
                    // nested call returns a new array, so the caller's input is untouched; if it
                    // fails, the cast inside UconvertNU throws out of this method.
                    val1 = UconvertNU(val1, "lbm/gal", "g/cm3");

                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = (141.5 - 131.5 * val1[i]) / (val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                case "api to lbm/ft3":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            // Same two-step pattern as the lbm/gal case, targeting lbm/ft3.
                            val[i] = UconvertNU((141.5 / (131.5 + val1[i])), "g/cm3", "lbm/ft3");
                        }
                    }
                    res[1] = val;
                    return res;

                case "lbm/ft3 to api":
                    res[0] = un2;

                    val1 = UconvertNU(val1, "lbm/ft3", "g/cm3");

                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = (141.5 - 131.5 * val1[i]) / (val1[i]);
                        }
                    }
                    res[1] = val;
                    return res;

                // In the general path, kgf/cm2 reduces to "m-2*nwtn", which never equals "pa", so
                // this pair is handled here. 98066.5 is the kgf factor 9.80665 divided by the
                // 0.0001 m2 area of one cm2.
                case "kgf/cm2 to pa":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 98066.5 * val1[i];
                        }
                    }
                    res[1] = val;
                    return res;

                case "pa to kgf/cm2":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] / 98066.5;
                        }
                    }
                    res[1] = val;
                    return res;

                // The same factor expressed in kilopascals: 98066.5 / 1000 = 98.0665.
                case "kgf/cm2 to kpa":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 98.0665 * val1[i];
                        }
                    }
                    res[1] = val;
                    return res;

                case "kpa to kgf/cm2":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] / 98.0665;
                        }
                    }
                    res[1] = val;
                    return res;

                // 14.22334331 is 98066.5 divided by the psi table factor 6894.757293.
                case "kgf/cm2 to psi":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = 14.22334331 * val1[i];
                        }
                    }
                    res[1] = val;
                    return res;

                case "psi to kgf/cm2":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] / 14.22334331;
                        }
                    }
                    res[1] = val;
                    return res;

                // The table gives poise its own SI name, so "pa*s" reduces to "pa*s" and "cp" to
                // "p", and the dimension check below would reject the pair. It is handled here
                // with 1 pa*s = 1000 cp.
                case "pa*s to cp":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] * 1000.0;
                        }
                    }
                    res[1] = val;
                    return res;

                case "cp to pa*s":
                    res[0] = un2;
                    for (int i = 0; i < val1.Length; i++)
                    {
                        if (MathFns.IsValueNull(val1[i]))
                        {
                            val[i] = val1[i];
                        }
                        else
                        {
                            val[i] = val1[i] * 0.001;
                        }
                    }
                    res[1] = val;
                    return res;

                // No special case matched: fall through to the factor path below.
                default:
                    break;
            } //end switch

            //check first unit
            object[] u1c = this.SiConv(un1);
            // SiConv always puts a boxed double in slot 1, including on failure, so this unbox
            // does not throw. A failed parse has already shown its message and returns a null
            // unit.
            string u1 = (string)u1c[0];
            double f1 = (double)u1c[1];

            //check second unit; if un2 = "" this is just a conversion from one set of units
            //to another.  there is no need to perform a check on the second.
            if (null == u1)
            {
                // res still holds the defaults from the top of the method, so the caller sees a
                // null unit and a boxed int -1.
                return res;
            }


            // An empty target converts to the SI base of un1. Example: 10 "ft" returns unit "m"
            // and 10 * 0.3048 = 3.048.
            if ("" == un2)
            {
                res[0] = u1;
                for (int i = 0; i < val1.Length; i++)
                {
                    if (MathFns.IsValueNull(val1[i]))
                    {
                        val[i] = val1[i];
                    }
                    else
                    {
                        val[i] = val1[i] * f1;
                    }
                }
                res[1] = val;
                return res;
            }

            object[] u2c = this.SiConv(un2);
            string u2 = (string)u2c[0];
            // Same contract as for un1: a null unit means SiConv has already reported the problem.
            double f2 = (double)u2c[1];
            if (null == u2)
            {
                return res;
            }
            //if the units match perform a conversion...otherwise this is a dimensional error.
            if (u1 != u2)
            {
                // The SI strings must be identical. SiConv's final sort makes operand order
                // irrelevant, so "ft*lbf" and "lbf*ft" both give "m*nwtn". The error result
                // replaces res, so slot 1 becomes a boxed double -1 rather than the int default.
                res = this.UnitError("unitmatch");

                return res;
            }

            //perform conversion on array to be returned
            res[0] = un2;
            // The reported unit is un2 as given (spaces removed), not its SI string.
            for (int i = 0; i < val1.Length; i++)
            {
                if (MathFns.IsValueNull(val1[i]))
                {
                    val[i] = val1[i];
                }
                else
                {
                    // Multiplying by f1 gives SI, and dividing by f2 gives the target. Example: 1
                    // "lbm/ft3" to "g/cm3": f1 = 453.59237 / 0.3048^3 ≈ 16018.46, f2 = 1 / 0.01^3
                    // = 1e6, so the result is about 0.016018.
                    val[i] = val1[i] * f1 / f2;
                }
            }
            res[1] = val;

            return res;

        } //end Uconvert

        /// <summary>
        /// Parses operands joined by * with at most one /, each a known unit or alias, optionally
        /// led by a prefix and followed by an integer power, e.g. "Mscf" or "s-2". Every operand
        /// after the slash is in the denominator, even when joined by *. The returned factor
        /// converts one of this unit into the returned SI string.
        /// </summary>
        private object[] SiConv(string unit)
        {
            //calculates SI equivalents for unit string and returns factor 
            //to convert from any unit

            //creates one of two outputs:
            //res[0] = null and res[1] = -1; when unknown unit is encountered
            //res[0] = string defining new si unit basis, res[1] = factor
            object[] res = new object[2];
            res[0] = null;
            res[1] = (double)-1;

            //perform simple syntax check on unit string.

            string test = "aAbBcCdDeEfFgGhHiIjJkKlLmMnNoOpPqQrRsStTuUvVwWxXyYzZ0123456789/*-% ";
            // Only ASCII letters, digits, '/', '*', '-', '%' and space pass, so a decimal point,
            // and with it any fractional power, is rejected as "invalidchar".
            for (int i = 0; i < unit.Length; i++)
            {
                if (-1 == test.IndexOf(unit[i]))
                {

                    res = this.UnitError("invalidchar");

                    return res;
                }
            }

            //check for more than one division operator
            int cnt = 0;
            for (int i = 0; i < unit.Length; i++)
            {
                if (unit.Substring(i, 1) == "/")
                {
                    cnt = cnt + 1;
                }
            }

            // Example: "m/s/s" has two slashes and is rejected with "onediv"; the same unit is
            // accepted when written as "m/s2".
            if (cnt > 1)
            {
                res = this.UnitError("onediv");

                return res;
            }

            //split unit string at all seperators including -

            string tempUnit;
            tempUnit = unit;
            tempUnit = tempUnit.Replace("*", " ");
            tempUnit = tempUnit.Replace("/", " ");
            string siTemp = tempUnit;

            string[] operand = siTemp.Split(' ');
            for (int i = 0; i < operand.Length; i++)
            {
                if (operand[i] == "")
                {
                    res = this.UnitError("adjops");

                    return res;
                }
            }

            //split unit into opernd and opcode array
            string[] opcode = new string[1];
            // opcode[k] is the operator in front of operand k. Operand 0 gets an implicit "*" at
            // position 0, which no real operator can hold, because a leading operator has already
            // failed the empty-operand check.
            opcode[0] = "*";
            int[] opcodePos = new int[1] { 0 }; //initialized to avoid overwrite in Catenate
            // With a single operand there is no operator to locate, and opcode stays ["*"].
            if (1 < operand.GetLength(0))
            {
                // Gets the positions of every * and / in the string. Each operator's character is
                // read back from unit at its position, so only slot 0 of the LocateStrings result
                // is used.
                object[] pos = this.LocateStrings("*/", unit);

                int[] posV = (int[])pos[0];

                for (int i = 0; i < posV.Length; i++)
                {
                    opcodePos = math.Catenate(opcodePos, posV[i]);
                    opcode = math.Catenate(opcode, unit.Substring(posV[i], 1));
                }
            }

            // Orders the operators by position so that opcode lines up with the operands from
            // Split. Example: "lbm/ft3" gives opcode ["*", "/"].
            Array.Sort(opcodePos, opcode);

            //determine whether op is division or not
            int orderOp = -1;
            // orderOp ends as the index of the operand that follows the slash, or -1 when there is
            // no slash.
            for (int i = 0; i < opcode.Length; i++)
            {
                if (opcode[i] == "/")
                {
                    orderOp = i;
                }
            }


            //check for prefixes in each operand
            string[] prOp = new string[operand.Length];
            // Strips digits and '-' so only the name and any prefix remain, e.g. "ft3" becomes
            // "ft" and "s-2" becomes "s"; DB closes the gaps. An operand starting with "1" becomes
            // "1", the dimensionless unit, since stripping would otherwise leave nothing.
            char[] dlm = "-0123456789".ToCharArray();           //array of delimiters which will split field, pwr
            for (int i = 0; i < prOp.Length; i++)
            {
                prOp[i] = operand[i];
                if (operand[i].Substring(0, 1) != "1")
                {
                    for (int j = 0; j < dlm.Length; j++)
                    {
                        prOp[i] = this.DB(prOp[i].Replace(dlm[j], ' '));
                    }
                }
                else
                {
                    prOp[i] = Convert.ToString(1);
                }

            }

            //separate powers

            double[] pwr = new double[operand.Length];
            string temp;
            for (int i = 0; i < operand.Length; i++)
            {
                temp = operand[i].Remove(0, prOp[i].Length);

                if (temp == "")
                {
                    pwr[i] = 1;
                }
                else
                {
                    pwr[i] = Convert.ToDouble(temp);
                }
            }

            //check unit operand for validity and rewrite string
            //in SI
            string[] UnitNew = new string[prOp.GetLength(0)];
            string[] UnitNewType = new string[prOp.GetLength(0)];
            string[] UnitNewPref = new string[prOp.GetLength(0)];
            string[] UnitNewSI = new string[prOp.GetLength(0)];
            double[] UnitNewFac = new double[prOp.GetLength(0)];

            // For each operand, an exact, case-sensitive alias match comes first (unit names are
            // aliases of themselves), so a whole-name match always wins over reading the first
            // letters as a prefix.
            for (int h = 0; h < prOp.GetLength(0); h++)
            {
                UnitNew[h] = "";
                UnitNewType[h] = "";
                UnitNewPref[h] = "";
                UnitNewSI[h] = "";
                UnitNewFac[h] = 1.0;

                for (int i = 0; i < this.AliasNames.Length; i++)
                {
                    if (prOp[h] == this.AliasNames[i])//match on alias names
                    {

                        // MSearch is case-insensitive and returns the first match. Every base name
                        // in the constructor's alias table is also a unit name, so j is never -1
                        // with these tables.
                        int j = this.MSearch(this.UnitNames, this.BaseNames[i]);

                        UnitNew[h] = this.UnitNames[j];
                        UnitNewPref[h] = "";
                        UnitNewType[h] = this.UnitType[j];
                        UnitNewSI[h] = this.SiUnitNames[j];
                        UnitNewFac[h] = this.SiConvFac[j];

                        break;
                    }

                }//for I

                // Prefix pass: tries the SI prefixes and then the UK prefixes in table order, and
                // accepts the first one that begins the operand and leaves an exact alias.
                // Example: "km" fails "E" through "M", then matches "k" and leaves "m".
                if (UnitNew[h] == "")//if not found look for a prefix
                {
                    string[] PU = math.Catenate(this.SiPrefixNames, this.UkPrefixNames);

                    int prOpFound = 0;
                    for (int j = 0; prOpFound != 1 & j < PU.Length; j++)
                    {
                        // String.IndexOf(string) compares with the current culture but is
                        // case-sensitive, so "M" (mega) and "m" (milli) stay distinct.
                        int forwd = prOp[h].IndexOf(PU[j]);
                        if (forwd == 0)
                        {
                            string xTemp = prOp[h].Remove(0, PU[j].Length);
                            for (int k = 0; k < this.AliasNames.Length; k++)
                            {
                                if (xTemp == this.AliasNames[k])//found,
                                {
                                    prOpFound = 1;

                                    int it = this.MSearch(this.UnitNames, this.BaseNames[k]);
                                    UnitNew[h] = this.UnitNames[it];

                                    UnitNewType[h] = this.UnitType[it];
                                    UnitNewSI[h] = this.SiUnitNames[it];
                                    UnitNewFac[h] = this.SiConvFac[it];
                                    string temp1 = prOp[h].Replace(this.AliasNames[k], this.BaseNames[k]);
                                    // The prefix text is recovered from the operand after swapping
                                    // the alias for its base name. Example: "kmeter" becomes "km",
                                    // the unit "m" is found at index 1, and "k" remains.
                                    int loc = temp1.IndexOf(UnitNew[h]);
                                    UnitNewPref[h] = temp1.Remove(loc, UnitNew[h].Length);

                                    break;
                                }

                            }//for K
                        }//forward

                    }//for J

                }//prefix search

            }//for H

            for (int i = 0; i < UnitNew.Length; i++)
            {
                if ("" == UnitNew[i])
                {
                    // One unresolved operand fails the whole string, even when the others were
                    // valid.
                    res = this.UnitError("notfound");

                    return res;
                }
            }

            //PREFIX CHECK
            double[] prefix = new double[UnitNew.Length];
            // Turns each prefix string into a factor from the table that matches the unit's type;
            // no prefix gives 1. "Mscf" (uk) gets 1000, while "Mm" (si) gets 1e6. A prefix missing
            // from the right table, such as "k" on the uk unit "ft", stays -1 and fails with
            // "unknownmod".
            for (int i = 0; i < UnitNew.Length; i++)
            {
                prefix[i] = 1.0;
                if ("" != UnitNewPref[i])
                {
                    if (UnitNewType[i] == "si")
                    {
                        for (int j = 0; j < this.SiPrefixNames.Length; j++)
                        {
                            // Each non-matching entry writes -1 until a match overwrites it and
                            // breaks, so -1 remains only when nothing matched.
                            if (UnitNewPref[i] != this.SiPrefixNames[j])
                            {
                                prefix[i] = -1.0;
                            }
                            else
                            {
                                prefix[i] = this.SiPrefixFac[j];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.UkPrefixNames.Length; j++)
                        {
                            if (UnitNewPref[i] != this.UkPrefixNames[j])
                            {
                                prefix[i] = -1.0;
                            }
                            else
                            {
                                prefix[i] = this.UkPrefixFac[j];
                                break;
                            }
                        }
                    }

                    if (-1.0 == prefix[i])//did not match anything
                    {
                        res = this.UnitError("unknownmod");

                        return res;
                    }
                }
            }

            //CONVERT TO BASE UNITS
            for (int i = 0; i < UnitNew.Length; i++)
            {
                // Area and volume units are rewritten as powers of a length so that they can
                // combine with length operands in the folding step. The unit's own constant moves
                // into prefix, raised to the operand power, and the power is doubled or tripled.
                switch (UnitNew[i])
                {
                    case "acre":
                        UnitNew[i] = "ft";
                        // For one acre: prefix 43560, unit ft with power 2; the uk formula below
                        // gives 43560 * 0.3048^2 ≈ 4046.86 m2.
                        prefix[i] = prefix[i] * Math.Pow(43560, pwr[i]);
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 0.3048;

                        break;
                    case "hect":
                        UnitNew[i] = "m";
                        // The si formula below raises prefix and factor together to the power, so
                        // the per-length constant is the square root, 100. One hect gives (100 *
                        // 1)^2 = 10000 m2.
                        prefix[i] = prefix[i] * Math.Pow(Math.Pow(10000, 0.5), pwr[i]);
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "si";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1;

                        break;
                    case "sect":
                        UnitNew[i] = "ft";
                        prefix[i] = prefix[i] * Math.Pow(27878400, pwr[i]);
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 0.3048;

                        break;
                    case "twsp":
                        UnitNew[i] = "ft";
                        prefix[i] = prefix[i] * Math.Pow(1003622400, pwr[i]);
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 0.3048;

                        break;
                    case "barn":
                        UnitNew[i] = "m";
                        prefix[i] = prefix[i] * Math.Pow(1.0E-14, pwr[i]);
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "si";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    case "darcy":
                        UnitNew[i] = "m";
                        // Only the power and factor change here. One darcy gives the uk result
                        // 9.9344013E-7 squared, about 9.869E-13 m2.
                        pwr[i] = pwr[i] * 2;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 9.9344013E-7;

                        break;
                    case "gal":
                        UnitNew[i] = "m";
                        // The factor is 1 and the whole volume constant sits in prefix, so one gal
                        // yields 0.003785411784 m3 under the uk formula; bbl and scf work the same
                        // way.
                        prefix[i] = prefix[i] * Math.Pow(0.003785411784, pwr[i]);
                        pwr[i] = pwr[i] * 3;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    case "bbl":
                        UnitNew[i] = "m";
                        prefix[i] = prefix[i] * Math.Pow(0.1589872949, pwr[i]);
                        pwr[i] = pwr[i] * 3;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    case "scf":
                        UnitNew[i] = "m";
                        prefix[i] = prefix[i] * Math.Pow(Math.Pow(0.3048, 3d), pwr[i]);
                        pwr[i] = pwr[i] * 3;
                        UnitNewType[i] = "uk";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    case "l":
                        UnitNew[i] = "m";
                        // The si formula cubes 0.1 * 1, giving 0.001 m3 for one l; scc below gives
                        // 0.01^3 = 1e-6 the same way.
                        prefix[i] = prefix[i] * Math.Pow(0.1, pwr[i]);
                        pwr[i] = pwr[i] * 3;
                        UnitNewType[i] = "si";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    case "scc":
                        UnitNew[i] = "m";
                        prefix[i] = prefix[i] * Math.Pow(0.01, pwr[i]);
                        pwr[i] = pwr[i] * 3;
                        UnitNewType[i] = "si";
                        UnitNewSI[i] = "m";
                        UnitNewFac[i] = 1.0;

                        break;
                    default:
                        break;
                }
            }

            //determine first value to be calculated from the conversions made
            if (UnitNewType[0] == "uk")
            {
                // The first operand sets the starting factor. uk units apply the prefix once and
                // raise only the unit factor to the power, while si units raise prefix and factor
                // together. So "km2" gives (1000 * 1)^2 = 1e6, but "Mft2" gives 1000 * 0.3048^2 ≈
                // 92.9.
                res[1] = prefix[0] * Math.Pow(UnitNewFac[0], pwr[0]);

            }
            else
            {
                res[1] = Math.Pow(prefix[0] * UnitNewFac[0], pwr[0]);

            }

            if (1 < UnitNewFac.Length)
            {
                // flg turns on at the slash and stays on, so every later operand, whether joined
                // by / or *, divides the running factor. Example: "lbm/ft*s" divides by both ft
                // and s.
                int flg = 0;
                for (int i = 1; i < opcode.Length; i++)
                {
                    if (opcode[i] == "/")
                    {
                        if (UnitNewType[i] == "uk")
                        {

                            res[1] = Convert.ToDouble(res[1]) / (prefix[i] * Math.Pow(UnitNewFac[i], pwr[i]));

                        }
                        else
                        {
                            res[1] = Convert.ToDouble(res[1]) / Math.Pow(prefix[i] * UnitNewFac[i], pwr[i]);

                        }
                        flg = 1;
                    }
                    else if (opcode[i] == "*" & flg != 1)
                    {
                        if (UnitNewType[i] == "uk")
                        {

                            res[1] = Convert.ToDouble(res[1]) * prefix[i] * Math.Pow(UnitNewFac[i], pwr[i]);

                        }
                        else
                        {
                            res[1] = Convert.ToDouble(res[1]) * Math.Pow(prefix[i] * UnitNewFac[i], pwr[i]);

                        }
                    }
                    else if (opcode[i] == "*" & flg == 1)
                    {
                        if (UnitNewType[i] == "uk")
                        {

                            res[1] = Convert.ToDouble(res[1]) / (prefix[i] * Math.Pow(UnitNewFac[i], pwr[i]));

                        }
                        else
                        {
                            res[1] = Convert.ToDouble(res[1]) / Math.Pow(prefix[i] * UnitNewFac[i], pwr[i]);

                        }
                    }
                }
            }

            // A single operand's SI string is its SI name with the power appended when the power
            // is not 1, e.g. "ft3" gives "m3" and "acre" gives "m2".
            if (operand.Length == 1)
            {
                if (1.0 == pwr[0])
                {
                    res[0] = UnitNewSI[0];
                }
                else
                {
                    res[0] = UnitNewSI[0] + Convert.ToString(pwr[0]);
                }

                return res;
            }

            //calculate values to be returned for SI countepart of unit string

            int orderDiv = this.MSearch(opcode, "/");

            // orderDiv is the slash index, the same value as orderOp. The numerator block before
            // it and the denominator block from it are each sorted by SI name, with powers moving
            // along, so the slash boundary keeps its index. opcode keeps its original order.
            if (orderDiv == -1)
            {
                Array.Sort(UnitNewSI, pwr);
            }

            // A numerator of one entry (orderDiv 1) needs no sort, and neither does a denominator
            // of one entry (orderDiv at the last index).
            if (orderDiv != -1 && orderDiv > 1)
            {
                Array.Sort(UnitNewSI, pwr, 0, orderDiv);
            }

            if (orderDiv != -1 && orderDiv != -1 + UnitNewSI.Length)
            {
                Array.Sort(UnitNewSI, pwr, orderDiv, UnitNewSI.Length - orderDiv);
            }

            //build new factor and power arrays

            int[] cnc = new int[UnitNewSI.Length];
            // cnc marks entries still standing. A later entry with the same SI name as an earlier
            // standing one is folded into that entry and marked 0.
            for (int i = 0; i < UnitNewSI.Length; i++)
            {
                cnc[i] = 1;
            }

            int divided = 0;
            for (int i = 0; i < UnitNewSI.Length; i++)
            {
                if (cnc[i] == 1)
                {
                    for (int j = i + 1; j < cnc.Length; j++)
                    {
                        if (j > orderOp & orderOp != -1)
                        {
                            divided = 1;
                        }

                        // A later duplicate's power is added while divided is 0 and subtracted
                        // when it follows the slash. divided is never reset once set. Example:
                        // "ft*in/s" has SI names m, m, s, and the second m adds to give m with
                        // power 2.
                        if (UnitNewSI[i] == UnitNewSI[j])
                        {
                            cnc[j] = 0;
                            if (opcode[j] == "/")
                            {
                                pwr[i] = pwr[i] - pwr[j];
                                divided = 1;
                            }
                            else if (opcode[j] == "*" && divided != 1)
                            {
                                pwr[i] = pwr[i] + pwr[j];
                            }
                            else if (opcode[j] == "*" && divided == 1)
                            {
                                pwr[i] = pwr[i] - pwr[j];
                            }
                        }
                    }
                }
            }

            // dis keeps standing entries with a nonzero power, so units that cancel drop out.
            // "m/m" leaves no entries and produces an empty SI string.
            bool[] dis = new bool[cnc.Length];
            for (int i = 0; i < cnc.Length; i++)
            {
                if (cnc[i] == 1 && pwr[i] != 0.0)
                {
                    dis[i] = true;
                }
                else
                {
                    dis[i] = false;
                }
            }

            UnitNewSI = math.Compress(UnitNewSI, dis);
            pwr = math.Compress(pwr, dis);

            // Entries at index orderOp or later in the compressed arrays change sign. Example:
            // "lbm/ft3" keeps g and m with powers 1 and 3 and orderOp 1, so m becomes -3.
            if (orderOp != -1)
            {
                for (int i = 0; i < UnitNewSI.Length; i++)
                {
                    if (i >= orderOp)
                    {
                        pwr[i] = -pwr[i];
                    }
                }
            }

            // A final sort by SI name gives one canonical order for Uconvert's string comparison.
            // "lbm/ft3" ends as "g*m-3", which is also what "g/cm3" produces.
            Array.Sort(UnitNewSI, pwr);

            res[0] = "";
            for (int i = 0; i < UnitNewSI.Length; i++)
            {
                // The dimensionless name "1" is left out, and a * separator is written only
                // between printed parts.
                if (UnitNewSI[i] != "1")
                {
                    if (((string)res[0]) != "" & pwr[i] != 0.0)
                    {
                        res[0] = (string)res[0] + "*";
                    }
                    if (1.0 == pwr[i])
                    {
                        res[0] = (string)res[0] + UnitNewSI[i];
                    }
                    else if (pwr[i] != 0.0)
                    {
                        res[0] = (string)res[0] + UnitNewSI[i] + Convert.ToString(pwr[i]);
                    }
                }
            }


            return res;
        } //end SiConv

        /// <summary>
        /// Shows a modal WinForms message box for the given key and returns [null, -1.0]; an
        /// unknown key shows nothing. The calling thread waits until the box is dismissed, and each
        /// failing call shows its own box, e.g. one per element in the nested API-to-lbm
        /// conversions.
        /// </summary>
        private object[] UnitError(string errorName)
        {
            object[] res = new object[2];
            res[0] = null;
            res[1] = (double)-1;

            switch (errorName)
            {
                case "opnum":
                    MessageBox.Show("Number of Operators Does Not Match", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "nomatch":
                    MessageBox.Show("Operators Do Not Match", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "notfound":
                    MessageBox.Show("Unit Not Found", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "unknownmod":
                    MessageBox.Show("Unknown Unit Modifier", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "invalid":
                    MessageBox.Show("Unknown Expression", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;


                case "onediv":
                    MessageBox.Show("Only One Division (/) Operator Allowed", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "unitmatch":
                    MessageBox.Show("Unit 1 & 2 Dimensions Do Not Match", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "adjops":
                    MessageBox.Show("Adjacent Operators are Not Allowed", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                case "invalidchar":
                    MessageBox.Show("Invalid Character", "Improper Conversion",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    break;

                default:
                    break;

            } //end switch

            return res;
        } //end UnitError

        private object[] LocateStrings(string sstring, string lstring)
        {
            // A -1 placeholder starts the list; when nothing matches, this array is what slot 0
            // returns, with a null string in slot 1.
            int[] pos = new int[1] { -1 };
            string exStr = null;
            object[] res = new object[2];
            res[0] = pos;
            res[1] = exStr;
            for (int i = 0; i < sstring.Length; i++)
            {
                for (int j = 0; j < lstring.Length; j++)
                {
                    if (sstring.Substring(i, 1) == lstring.Substring(j, 1))
                    {
                        pos = math.Catenate(pos, j);
                        exStr = exStr + lstring.Substring(j, 1);
                    }
                }
            }

            if (pos.Length > 1)
            {
                // The placeholder is passed to math.Drop with 1 only when at least one match was
                // added after it.
                pos = math.Drop(pos, 1);

                Array.Sort(pos);

                res[0] = pos;

                for (int i = 0; i < pos.Length; i++)
                {
                    res[1] = (string)res[1] + exStr.Substring(i, 1);
                }
            }

            return res;
        } //end LocateStrings

        /// <summary>
        /// Removes every space, inner ones included, e.g. " k m " becomes "km". Other whitespace
        /// such as tabs is removed only at the ends by Trim. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public string DB(string arg)
        {

            //this method deletes all the blank spaces in a string
            //without these spaces it is possible to break strings within strings
            //and not locate them because a string such as "TAX " is not
            //identical to "TAX"-they are located one offset from each other

            arg = arg.Trim();               //remove front and back spaces

            int stop;
            // Each pass removes the last remaining space. The string loses one character per pass,
            // so Length passes are enough, and the loop stops early once none are left.
            for (int i = arg.Length - 1; i >= 0; i--)
            {
                stop = arg.LastIndexOf(" ");
                if (stop <= -1)
                {
                    break;
                }
                arg = arg.Remove(stop, 1);
            }

            string lm = arg.Trim();   //remove front and back again -- just to be safe
            return lm;

        } //end DB

        /// <summary>
        /// Returns the index of the first entry equal to arg after both are trimmed, comparing
        /// case-insensitively under the current culture's rules, or -1 when there is none. A null
        /// entry in list throws when it is trimmed.
        /// </summary>
        public int MSearch(string[] list, string arg)
        {
            //MSearch performs a linear case insensitive search for a string.

            int res;

            res = -1;
            for (int i = 0; i < list.GetLength(0); i++)
            {
                if (0 == String.Compare(list[i].Trim(), arg.Trim(), true))
                {
                    res = i;
                    break;
                }
            }

            return res;
        }
    }
}
