/*
 * Creates a new Callemex entity in create mode and lets a caller-supplied handler fill it from a
 * string value.
 */
using System;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using Callemex.Data.Objects;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink
{
    public class KingdomEntityPopulator : IKingdomEntityPopulator
    {
        public T Populate<T>(string value, Action<T, string> populateHandler)
            where T : class, ICallemexEntity
        {
            // Null, empty or whitespace-only values return null without creating an entity or
            // calling the handler.
            if (string.IsNullOrWhiteSpace(value)) return null;
            // T needs a public constructor taking a CRUDOption, otherwise Activator throws at
            // runtime.
            var subPartEntity = (T)Activator.CreateInstance(typeof(T), CRUDOption.Create);
            populateHandler(subPartEntity, value);
            return subPartEntity;
        }
    }
}
