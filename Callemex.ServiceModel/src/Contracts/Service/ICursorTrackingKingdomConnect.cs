using System.ServiceModel;

namespace Callemex.ServiceModel.Contracts.Service
{
    /// <summary>
    /// Defines an interface that handles the cursor tracking to Kingdom
    /// </summary>
    [ServiceContract]
    public interface ICursorTrackingKingdomConnect
    {
        /// <summary>
        /// Used to send the cursor position from connect to the service
        /// </summary>
        /// <param name="x">the X cursor location in 3d space</param>
        /// <param name="y">the Y cursor location in 3d space</param>
        /// <param name="z">the z cursor location in 3d space</param>
        [OperationContract]
        void SendCursorPosition(double x, double y, double z);
    }
}
