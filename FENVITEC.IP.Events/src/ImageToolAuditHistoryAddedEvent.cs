/*
 * Queued event announcing an audit history entry added for an image tool; its payload extends a
 * base that holds the read-only tool and adds the audit event arguments, which stay settable.
 */
using FENVITEC.IP.API.AuditLogging;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class ImageToolAuditHistoryAddedEvent : QueuedEvent<ImageToolAuditHistoryAddedEventArgs>
    {
    }

    /// <summary>
    /// Reusable base payload holding a tool that is fixed at construction and exposed read-only.
    /// </summary>
    public class ToolEventArgs
    {
        private ITool tool;

        public ToolEventArgs(ITool tool)
        {
            this.tool = tool;
        }

        public ITool Tool
        {
            get
            {
                return tool;
            }
        }
    }

    public class ImageToolAuditHistoryAddedEventArgs : ToolEventArgs
    {
        public ImageToolAuditHistoryAddedEventArgs(ITool tool, IAuditEventArgs auditEventArgs)
            : base(tool)
        {
            AuditEventArgs = auditEventArgs;
        }

        public IAuditEventArgs AuditEventArgs { get; set; }
    }
}
