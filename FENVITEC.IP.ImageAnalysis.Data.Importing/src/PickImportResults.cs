using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
  /// <summary>
  /// Holds the results of a pick import.
  /// </summary>
  public class PickImportResults
  {
    #region Fields and Properties

    /// <summary>
    /// True only when the count constructor is used; stays false for a result that holds an
    /// exception or comes from the default constructor.
    /// </summary>
    public bool Complete;
    /// <summary>
    /// The number of picks that were imported.
    /// </summary>
    public int Count;
    /// <summary>
    /// Use this to determine if an exception occurred.
    /// </summary>
    public Exception Exception;

    #endregion

    #region Constructor(s)

    public PickImportResults()
    {
    }
    /// <summary>
    /// Creates a completed result with the number of picks imported.
    /// </summary>
    public PickImportResults(int count)
    {
      Complete = true;
      Count = count;
    }
    /// <summary>
    /// Creates a result holding the Exception.
    /// </summary>
    public PickImportResults(Exception exception)
    {
      // Complete remains false and Count remains 0 when an exception is stored.
      Exception = exception;
    }

    #endregion
  }
}
