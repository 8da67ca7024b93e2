/*
 * Base class for the entity classes here. It holds an Id and an optional link to another object,
 * kept through a weak reference so the link does not keep that object alive. The link reads as
 * null once its target has been collected.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class KingdomPocoEntityBase : IKingdomPocoEntity
    {
        private WeakReference _entityInstance;
        public object        EntityInstance
        {
            get
              {
                if (_entityInstance!=null && _entityInstance.IsAlive)
                  {
                    return _entityInstance.Target;
                  }
                return null;
              }
            // A second assignment throws while the earlier target is still alive. If the link was
            // never set or its target is gone, a new weak reference replaces it. This includes
            // null, which just reads as unset.
            set
              {
                if (_entityInstance != null && _entityInstance.IsAlive)
                  {
                    throw new InvalidOperationException();
                  }
                _entityInstance = new WeakReference(value);
              }
        }

        public int   Id { get; set; }

        public bool IsEntitySet()
        {
            if (_entityInstance !=null &&
                _entityInstance.IsAlive)
            {
                return true;
            }

            return false;
        }
    }

}
