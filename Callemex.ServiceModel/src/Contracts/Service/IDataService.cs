/*
 * Request-reply contract for project access in which every operation repeats the project path,
 * user and password arguments. Forecast queries come in pairs. The single-borehole form takes a
 * boreholeId and returns one double or DateTime. The List form drops the boreholeId and returns a
 * collection of result sets.
 */
namespace Callemex.ServiceModel.Contracts.Service;

using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using Callemex.ServiceModel.Contracts.Data;

[ServiceContract]
public interface IDataService
{
    /// <summary>
    /// Declared faults carry a string detail, so a client can catch FaultException&lt;string&gt;
    /// and read its Detail apart from other faults. This is the only operation in this contract
    /// with a declared fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(string))]
    void LogOn(string projectPath, string user, string password, string authorName, int tksProcessId);

    [OperationContract]
    bool IsDatabaseCanBeConnected(string projectPath, string user, string password);

    [OperationContract]
    Collection<string> GetAuthors(string projectPath, string user, string password);

    [OperationContract]
    bool IsProjectAdmin(string projectPath, string user, string password);

    [OperationContract]
    bool IsUserRestricted(string projectPath, string user, string password);

    [OperationContract]
    void SetCreatedAuthorPermission(string projectPath, string user, string password, int authorId);

    [OperationContract]
    bool IsSecurityOn(string projectPath, string user, string password);

    /// <summary>
    /// Both this and GetForecastEURList take the templateName and logOnAuthorName arguments, so a
    /// caller must pass the same pair to get matching single and list results.
    /// </summary>
    [OperationContract]
    double GetForecastEUR(string projectPath, string user, string password, int boreholeId, string templateName, string logOnAuthorName);

    [OperationContract]
    Collection<DoubleResultSet> GetForecastEURList(string projectPath, string user, string password, string templateName, string logOnAuthorName);

    [OperationContract]
    double GetForecastReserve(string projectPath, string user, string password, int boreholeId, string templateName, string logOnAuthorName);

    [OperationContract]
    Collection<DoubleResultSet> GetForecastReserveList(string projectPath, string user, string password, string templateName, string logOnAuthorName);

    /// <summary>
    /// GetForecastLife returns a non-nullable DateTime, unlike the double forecasts next to it. Its
    /// list form therefore uses DateTimeResultSet instead of DoubleResultSet.
    /// </summary>
    [OperationContract]
    DateTime GetForecastLife(string projectPath, string user, string password, int boreholeId, string templateName, string logOnAuthorName);

    [OperationContract]
    Collection<DateTimeResultSet> GetForecastLifeList(string projectPath, string user, string password, string templateName, string logOnAuthorName);

    [OperationContract]
    Collection<int> GetBoreholeIdsWithForecast(string projectPath, string user, string password, string templateName, string logOnAuthorName);

    [OperationContract]
    Collection<StringResultSet> GetForecastTemplatesByAuthor(string projectPath, string user, string password, string logOnAuthorName);
}
