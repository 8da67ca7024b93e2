using System;
using System.ServiceModel;
using Callemex.ServiceModel.Contracts.Data;

namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// This service is used to notify kingdom when the database has changed.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IDataChangedCallback))]
    public interface IDataChanged : IKeepAlive
    {
        /// <summary>
        /// Subscribes the specified channel to notification changes.
        /// </summary>
        /// <param name="key">If the key has changed it will clear the the database change registration list.</param>
        [OperationContract]
        void Subscribe(Guid key);

        /// <summary>
        /// Unsubscribes the specified channel.
        /// </summary>
        /// <param name="key">The key.</param>
        [OperationContract]
        void Unsubscribe(Guid key);

        /// <summary>
        /// Notify database change
        /// </summary>
        /// <param name="changeSet">The change set.</param>
        [OperationContract]
        void NotifyDBChange(ChangeSet changeSet);
    }
}
