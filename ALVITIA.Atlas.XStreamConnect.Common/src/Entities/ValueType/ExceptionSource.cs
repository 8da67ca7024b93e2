/*
 * Where an exception arose; Transferring, value 0, is the default member.
 */
using System;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType
{
    public enum ExceptionSource
    {
        Transferring = 0,
        Creating = 1,
        Editing = 2,
        Invalid = 3,
        XStreamConnect = 4,
        IntegrationInterface = 5,
        Preferences = 6

    }
}
