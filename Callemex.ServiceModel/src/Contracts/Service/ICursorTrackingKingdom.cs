using System.ServiceModel;

namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// Defines an interface that handles the cursor tracking
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ICursorTrackingKingdomConnect))]
    public interface ICursorTrackingKingdom
    {
        /// <summary>
        /// Used to notify the called of the status of cursor tracking
        /// </summary>
        /// <param name="isEnabled">If cursor tracking is enabled or not.</param>
        [OperationContract]
        void CursorTrackingStatus(bool isEnabled);

        /// <summary>
        /// Used for a client to send the location of a cursor to a 3rd party
        /// </summary>
        /// <param name="x">The x position in 3d space.</param>
        /// <param name="y">The y position in 3d space.</param>
        /// <param name="z">The z position in 3d space.</param>
        [OperationContract]
        void ReceivedCursorPosition(double x, double y, double z);

        /// <summary>
        /// Used to register client.
        /// </summary>
        [OperationContract]
        void RegisterCallback();
    }
}
