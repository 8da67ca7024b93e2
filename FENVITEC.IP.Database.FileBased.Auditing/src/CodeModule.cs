/*
 * Pairs a generated event id with a code module name.
 */
using System;

namespace FENVITEC.IP.Database.FileBased.Auditing
{
    internal class CodeModule
    {
        public Guid EventId { get; set; }
        public string Name { get; set; }
    }
}
