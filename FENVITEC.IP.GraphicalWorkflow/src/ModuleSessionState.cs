/*
 * Plain record pairing a module id with a parameter set id and a selection flag.
 */
using System;
namespace FENVITEC.IP.GraphicalWorkflow
{
  public class ModuleSessionState
  {
    public Guid ModuleId { get; set; }
    public int ParameterSetId { get; set; }
    public bool Selected { get; set; }
  }
}
