/*
 * Lists the workflow layout files that can be chosen, rebuilt from a local path.
 */
using System.Collections.Generic;
using FENVITEC.IP.Folders;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public interface IWorkflowLayouts
    {
        IList<FileDetails> FileDetails { get; }
        IList<FileDetails> RefreshFileList(string localPath);
    }
}
