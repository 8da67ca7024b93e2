/*
 * Maps a POCO to an entity. A null POCO gives null. A POCO already linked to an entity returns
 * that entity, or null if the entity is not a TEntity. Otherwise the supplied constructor builds a
 * new entity.
 */
using System;

using GARRALIN.Kingdom.POCO;

namespace Callemex
{
    internal static class KingdomPocoEntiyBaseExtensions
    {
        internal static TEntity GetOrEntity<TEntity, TPoco>(TPoco pocoInstance, Func<TPoco, TEntity> constructor) where TEntity : class where TPoco : KingdomPocoEntityBase
        {
            if(pocoInstance == null)
            {
                return default(TEntity);
            }

            if(pocoInstance.IsEntitySet())
            {
                return pocoInstance.EntityInstance as TEntity;
            }

            return constructor(pocoInstance);
        }
    }
}
