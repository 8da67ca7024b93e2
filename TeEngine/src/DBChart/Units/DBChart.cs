/*
 * Provides stateless helpers for database-bound charts. They list a dataset's field names through
 * a callback, turn a date into a week number and its owning year, sort VCL field types into
 * number, date-time, text or none, and parse group and sort keywords into enums. The parsing
 * methods upper-case their input first, so keywords match in any letter case. TeeGetDBPart and
 * StrToDBGroup work as a pair: the first pulls the group text out of a "#"-prefixed string and the
 * second converts it. Loading the class first runs the class constructors of the units it depends
 * on.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace DBChart.Units
{
  /// <summary>
  /// Helper methods for DB charts
  ///  </summary>
  public sealed class DBChart
  {
    #region Uses
    /// <summary>
    /// Forces each listed unit's class constructor to run, in this order, before InitDBChart, so
    /// their initialization is done before this class is used.
    /// </summary>
    static DBChart()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.TypInfo).TypeHandle);
      InitDBChart();
    }

    #endregion

    #region Constants, Types and Variables
    #endregion

    #region Routines
    /// <summary>
    /// Calls Proc once per field name, in index order. The names come from the live Fields
    /// collection when the dataset has any fields, and from its field definitions otherwise.
    /// </summary>
    public static void FillDataSetFields(Borland.Vcl.TDataSet DataSet, global::Borland.Vcl.TGetStrProc Proc)
    {
      int I;
      // With no field objects the Fields loop would report nothing, so the definitions are used
      // instead.
      if (DataSet.FieldCount > 0)
      {
        for (I = 0; I <= DataSet.FieldCount - 1; I++)
          Proc.Invoke(DataSet.Fields.get_Fields(I).FieldName);
      }
      else
      {
        // Refreshes FieldDefs from the dataset before it is counted, so the loop below sees its
        // current structure.
        DataSet.FieldDefs.Update();
        for (I = 0; I <= DataSet.FieldDefs.Count - 1; I++)
          Proc.Invoke(DataSet.FieldDefs.get_Items(I).Name);
      }
    }

    /// <summary>
    /// Returns the week number, and writes into Year the year that week belongs to. It does this by
    /// moving to the Thursday of the date's Monday-to-Sunday week and counting weeks from 1 January
    /// of that Thursday's year. The incoming value of Year is overwritten.
    /// </summary>
    public static int DateToWeek(global::Borland.Delphi.TDateTime ADate, ref ushort Year)
    {
      int Result;
      ushort M = 0, D = 0;
      // SysUtils.DayOfWeek numbers Sunday as 1 through Saturday as 7, so this step subtracts 0 for
      // a Monday and 6 for a Sunday. For a Sunday, (1 - 2 + 7) % 7 = 6, which moves the date back
      // six days to its Monday.
      ADate -= (global::Borland.Vcl.Units.SysUtils.DayOfWeek(ADate) - 2 + 7) % 7;
      // Adds 3 days, from the Monday to the Thursday of the same week.
      ADate += 7 - 4;
      // The year is taken from the Thursday rather than from the original date. Days at the very
      // start or end of a year can therefore report the neighbouring year.
      global::Borland.Vcl.Units.SysUtils.DecodeDate(ADate, ref Year, ref M, ref D);
      // Finds the day difference from 1 January of that year, divides the helper's result by 7 and
      // adds 1, so a Thursday within the first seven days gives week 1.
      Result = (int)(global::Borland.Delphi.Units.System.__nc995c433d07adee8dfab3c3e(ADate - global::Borland.Vcl.Units.SysUtils.EncodeDate(Year, 1, 1)) / 7 + 1);
      return Result;
    }

    /// <summary>
    /// Computes the same kind of week number from whole-day counts. Unlike DateToWeek, it does not
    /// call SysUtils.DayOfWeek.
    /// </summary>
    public static int DateToWeekOld([In] global::Borland.Delphi.TDateTime ADate, ref ushort Year)
    {
      int Result;
      int w, W1, W2;
      ushort WW;
      
      ushort Y = 0;
      ushort M = 0;
      ushort D = 0;
      global::Borland.Vcl.Units.SysUtils.DecodeDate(ADate, ref Y, ref M, ref D);
      // Counts days with the year starting in March, so January and February are counted as months
      // 10 and 11 of year Y-1. 1461 is the number of days in four years, and (153 * (M - 3) + 2) /
      // 5 gives the days from 1 March to the start of month M. For April that is (153 + 2) / 5 =
      // 31.
      if (M < 3)
        w = (int)(1461 * (Y - 1) / 4 + ((uint)(153 * (M + 9) + 2) / 5) + D);
      else
        w = (int)((1461 * Y >> 2) + (153 * (M - 3) + 2) / 5 + D);
      // The March base of year Y-1 plus 307 is 1 January of Y, so plus 310 is 4 January.
      // Subtracting the remainder mod 7 then moves back to the nearest earlier count divisible by
      // 7, which is where week 1 of Y starts.
      W1 = (int)(1461 * (Y - 1) / 4 + 310);
      W1 = (int)(W1 - (W1 - 0) % 7);
      // A date at or after the start of week 1 of Y is either in Y or, if it reaches W2 (the same
      // boundary for Y+1), in week 1 of the next year.
      if (w >= W1)
      {
        W2 = (int)((1461 * Y >> 2) + 310);
        W2 = (int)(W2 - (W2 - 0) % 7);
        if (w < W2)
        {
          WW = (ushort)(1 + (w - W1) / 7);
          Year = Y;
        }
        else
        {
          WW = 1;
          Year = (ushort)(Y + 1);
        }
      }
      else
      {
        // A date before week 1 of Y belongs to the last weeks of Y-1, so it is counted from Y-1's
        // boundary.
        W1 = (int)(1461 * (Y - 2) / 4 + 310);
        W1 = (int)(W1 - (W1 - 0) % 7);
        WW = (ushort)(1 + (w - W1) / 7);
        Year = (ushort)(Y - 1);
      
      }
      Result = WW;
      return Result;
    }

    /// <summary>
    /// Maps a VCL field type to a chart category. Integer, float, currency and BCD types give
    /// tftNumber. Date and time types give tftDateTime, and string and memo types give tftText.
    /// </summary>
    public static TTeeFieldType TeeFieldType(global::Borland.Vcl.TFieldType AType)
    {
      TTeeFieldType Result;
      switch (AType)
      {
        case global::Borland.Vcl.TFieldType.ftSmallint:
        case global::Borland.Vcl.TFieldType.ftInteger:
        case global::Borland.Vcl.TFieldType.ftWord:
        case global::Borland.Vcl.TFieldType.ftFloat:
        case global::Borland.Vcl.TFieldType.ftCurrency:
        case global::Borland.Vcl.TFieldType.ftBCD:
        case global::Borland.Vcl.TFieldType.ftAutoInc:
        case global::Borland.Vcl.TFieldType.ftLargeint:
        case global::Borland.Vcl.TFieldType.ftFMTBcd:
          Result = TTeeFieldType.tftNumber;
          break;

        case global::Borland.Vcl.TFieldType.ftDate:
        case global::Borland.Vcl.TFieldType.ftTime:
        case global::Borland.Vcl.TFieldType.ftDateTime:
        case global::Borland.Vcl.TFieldType.ftTimeStamp:
        case global::Borland.Vcl.TFieldType.ftOraTimeStamp:
          Result = TTeeFieldType.tftDateTime;
          break;

        case global::Borland.Vcl.TFieldType.ftString:
        case global::Borland.Vcl.TFieldType.ftMemo:
        case global::Borland.Vcl.TFieldType.ftFmtMemo:
        case global::Borland.Vcl.TFieldType.ftFixedChar:
        case global::Borland.Vcl.TFieldType.ftWideString:
        case global::Borland.Vcl.TFieldType.ftFixedWideChar:
        case global::Borland.Vcl.TFieldType.ftWideMemo:
          Result = TTeeFieldType.tftText;
          break;

        // Any type not listed, such as binary or blob fields, gives tftNone, the same as ftUnknown
        // below.
        default:
          Result = TTeeFieldType.tftNone;
          break;

        case global::Borland.Vcl.TFieldType.ftUnknown:
          Result = TTeeFieldType.tftNone;
          break;
      } 
      // of case
      return Result;
    }

    /// <summary>
    /// Splits a string of the form "#part1#part2". Num 1 returns the part before the second "#" and
    /// Num 2 the part after it. Any other Num, a failed "#" check, or no further "#" leaves the
    /// empty result.
    /// </summary>
    public static string TeeGetDBPart(int Num, string St)
    {
      string Result;
      int P;
      Result = "";
      if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(global::Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(St, 1, 1), "#") == 0)
      {
        global::Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref St, 1, 1);
        // P is found in St after the edit on the line above, so it is measured from the shortened
        // string.
        P = global::Borland.Delphi.Units.System.Pos("#", St);
        if (P > 0)
        {
          // Num 1 takes characters 1 through P-1. Num 2 takes Length - P characters starting at
          // P+1, that is, everything after the separator.
          if (Num == 1)
            Result = global::Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(St, 1, P - 1);
          else
            if (Num == 2)
            Result = global::Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(St, P + 1, (St == null ? 0 : St.Length) - P);
        } 
        // of if
      } 
      // of if
      return Result;
    }

    /// <summary>
    /// Matches the whole upper-cased text against each keyword in turn. Text that matches none of
    /// them, including an empty string, gives dgNone.
    /// </summary>
    public static TTeeDBGroup StrToDBGroup(string St)
    {
      TTeeDBGroup Result;
      St = global::Borland.Vcl.Units.SysUtils.UpperCase(St);
      if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "HOUR") == 0)
        Result = TTeeDBGroup.dgHour;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "DAY") == 0)
        Result = TTeeDBGroup.dgDay;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "WEEK") == 0)
        Result = TTeeDBGroup.dgWeek;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "WEEKDAY") == 0)
        Result = TTeeDBGroup.dgWeekDay;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "MONTH") == 0)
        Result = TTeeDBGroup.dgMonth;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "QUARTER") == 0)
        Result = TTeeDBGroup.dgQuarter;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "YEAR") == 0)
        Result = TTeeDBGroup.dgYear;
      else
        Result = TTeeDBGroup.dgNone;
      return Result;
    }

    /// <summary>
    /// "sortasc" or "SortAsc" gives loAscending and "SORTDES" gives loDescending, because the text
    /// is upper-cased first; anything else gives loNone.
    /// </summary>
    public static global::TeEngine.TChartListOrder StrToDBOrder(string St)
    {
      global::TeEngine.TChartListOrder Result;
      St = global::Borland.Vcl.Units.SysUtils.UpperCase(St);
      if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "SORTASC") == 0)
        Result = global::TeEngine.TChartListOrder.loAscending;
      else
        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(St, "SORTDES") == 0)
        Result = global::TeEngine.TChartListOrder.loDescending;
      else
        Result = global::TeEngine.TChartListOrder.loNone;
      return Result;
    }

    #endregion

    public static void InitDBChart() {}
    private sealed class DBChartRefs
    {
      private DBChartException DBChartException;
      private TTeeDBGroup TTeeDBGroup;
      private TListOfDataSources TListOfDataSources;
      private TProcessRecordEvent TProcessRecordEvent;
      private TCustomDBChart TCustomDBChart;
      private TDBChart TDBChart;
      private TTeeFieldType TTeeFieldType;
      private TCheckDataSetEvent TCheckDataSetEvent;
      private TDBChartDataSource TDBChartDataSource;
    }
  }

}
