/*
 * Extends the Callemex project and projection helper contracts with a well subset manager and a
 * list of integer author ids, and is IDisposable.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using Callemex;
using Callemex.Basics;
using IWellSubsetManager = GARRALIN.Kingdom.WellQuery.IWellSubsetManager;

namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    public interface IKingdomProject : Callemex.IProject, IDisposable, Callemex.IProjectionHelper
    {
        IWellSubsetManager WellSubsetManager { get; }

        IList<int> AuthorPriorityList { get; }
    }
}
