using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.Utils.LargeArray;
using AppConstants;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Decides whether BeginTransaction blocks until the transaction can start or gives up after a
    /// delay.
    /// </summary>
    public enum TimeoutBehaviour
    {
        WaitForever,
        ReturnAfterDelay,
        /// <summary>Gives up at once when the transaction cannot start.</summary>
        None
    }

    public enum TransactionResult
    {
        Successful,
        Unsuccessful
    }

    /// <summary>
    /// Basic slot storage: each slot id holds at most one blob or one curve.
    /// </summary>
    public interface ISimpleSlotFile : System.IDisposable
    {
        /// <summary>
        /// Get the slot's contents as a binary blob
        /// </summary>
        /// <param name="slotId"></param>
        /// <returns></returns>
        byte[] GetBlob(int slotId);

        /// <summary>
        /// Get the slot's contents as a stream
        /// </summary>
        /// <param name="slotId"></param>
        /// <returns></returns>
        Stream GetStream(int slotId);

        /// <summary>
        /// Gets a curve stored in the slot file
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="largeArray"></param>
        /// <param name="numberOfSamples"></param>
        /// <returns></returns>
        bool GetCurve(int slotId, ILargeArray largeArray, long numberOfSamples);

        /// <summary>
        /// Sets the slots content from a binary blob
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="buffer"></param>
        /// <param name="numberOfBytesToWrite"></param>
        /// <returns></returns>
        bool SetBlob(int slotId, byte[] buffer, long numberOfBytesToWrite);

        /// <summary>
        /// Sets the slot's content from a stream
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="Stream"></param>
        /// <param name="numberOfBytesToWrite"></param>
        /// <returns></returns>
        bool SetStream(int slotId, Stream stream, long numberOfBytesToWrite);

        /// <summary>
        /// Sets the slot's content from a curve, writing out a header describing the curve
        /// </summary>
        /// <param name="slotId"></param>
        /// <param name="sourceCurve"></param>
        /// <param name="numberOfSamples"></param>
        /// <returns></returns>
        bool SetCurve(int slotId, ILargeArray sourceCurve, long numberOfSamples);

        /// <summary>
        /// Deletes a blob or curve from the slot - note that each slot can only contain one of these two 
        /// entity types
        /// </summary>
        /// <param name="slotId"></param>
        /// <returns></returns>
        bool DeleteObject(int slotId);

        /// <summary>
        /// GetSlotsInUse allows you to ask which slot in the given range
        /// of slots is in use.
        /// Using IEnumerable allows  this to work efficiently, even in scenarios where
        /// we wish to identify all used slots in a range of say two billion slots
        /// </summary>
        /// <returns></returns>
        IEnumerable<int> GetSlotsInUse(IEnumerable<ISlotRange> slotRanges);

        /// <summary>
        /// See ProtectionType; Unknown means the file should not be opened.
        /// </summary>
        ProtectionType GetProtectionType();

        /// <summary>
        /// Begin a transaction for reading or writing. The same transaction cannot be begun again until it is finished with 'EndTransaction'.
        /// This notifies the slot file that many more read/write requests are  to follow until the transaction is finished with.
        /// </summary>
        /// <param name="access">The access allowed for this transaction</param>
        /// <returns>If the transaction could be started in the specified mode, then it returns true, otherwise it returns false</returns>
        bool BeginTransaction(System.IO.FileAccess access);

        /// <summary>
        /// With ReturnAfterDelay the call can return false when the transaction cannot start in
        /// time; WaitForever blocks instead.
        /// </summary>
        bool BeginTransaction(System.IO.FileAccess access, TimeoutBehaviour behaviour);

        /// <summary>
        /// Must pair with a successful BeginTransaction; the same transaction cannot be begun again
        /// until this is called.
        /// </summary>
        void EndTransaction();

        /// <summary>
        /// Ends every open transaction on this file.
        /// </summary>
        void EndAllTransactions();

        /// <summary>
        /// Abandons every open transaction on this file.
        /// </summary>
        void AbortAllTransactions();

        bool IsTransactionActive();
    }
    
    /// <summary>
    /// Adds ObjectExists for callers that check slots one at a time instead of calling
    /// GetSlotsInUse.
    /// </summary>
    public interface ISlotFile : ISimpleSlotFile, System.IDisposable, ISlotFileWithHeader
    {
        /// <summary>
        /// If you are ok with making two calls to the slotfile - to check object existence and then extract it, you
        /// don't necessarily need to use GetSlotsInUse, e.g:
        /// 
        /// for(int i = 0; i != someNumber; ++i)
        /// {
        ///     if(slotFile.ObjectExists(i))
        ///        {
        ///           slotFile.GetBlob(i) or GetStream(i)
        ///        }
        /// }
        /// </summary>
        /// <param name="slotId"></param>
        /// <returns></returns>
        bool ObjectExists(int slotId);
    }

    /// <summary>
    /// Mode is passed as a single character. Only CreateSlotFile returns a queued file with a
    /// header-write hook.
    /// </summary>
    public interface ISlotFileFactory
    {
        /// <summary>
        /// afterHeaderRead runs once the header has been loaded and beforeHeaderWrite runs just
        /// before it is written.
        /// </summary>
        IQueueSlotFile CreateSlotFile(string fileName, char mode, EventHandler afterHeaderRead, EventHandler beforeHeaderWrite, CurveWritingPreference curveWritingPreference);

        /// <summary>
        /// Legacy files take no header-write hook or curve writing preference, and come back as a
        /// plain ISlotFile.
        /// </summary>
        ISlotFile CreateLegacy(string fileName, char mode, EventHandler afterHeaderRead);

    }

    /// <summary>
    /// Unknown is the first member, so an unset value reads as an unrecoverable state rather than
    /// as protected.
    /// </summary>
    public enum ProtectionType
    {   
        /// <summary>
        /// there is an error that cannot be recovered from. The file shouldn't be opened.
        /// </summary>
        Unknown, 

        /// <summary>
        /// old / legacy databases or files opened with a Read mode don't support protection
        /// </summary>
        NotSupported, 

        /// <summary>
        /// Database file is protected, and operations are performed on the protected file.
        /// </summary>
        Enabled, 

        /// <summary>
        /// Database file opened in write mode but intentionally does not perform protection behaviours.
        /// </summary>
        Disabled
    }
}
