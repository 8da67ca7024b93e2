using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace FENVITEC.IP.Utils
{
    /// <summary>
    /// Reads the runtime's serialization holder of a delegate or of a reflected member (which a
    /// binary stream holds for delegate fields) tolerantly: a delegate or member that no longer
    /// exists in this version of its assembly reads back as null instead of failing the whole
    /// stream. Registered for reading only.
    /// </summary>
    public abstract class SerializationHolderSurrogate : ISerializationSurrogate
    {
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            ((ISerializable)obj).GetObjectData(info, context);
        }

        /// <summary>A reference that reads the holder once the stream's other objects are read.</summary>
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            return new TolerantReference(obj.GetType(), info);
        }

        [Serializable]
        private sealed class TolerantReference : IObjectReference
        {
            private readonly Type holderType;
            private readonly SerializationInfo info;

            public TolerantReference(Type holderType, SerializationInfo info)
            {
                this.holderType = holderType;
                this.info = info;
            }

            public object GetRealObject(StreamingContext context)
            {
                try
                {
                    object holder = Activator.CreateInstance(holderType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                        null, new object[] { info, context }, null);
                    return ((IObjectReference)holder).GetRealObject(context);
                }
                catch (TargetInvocationException)
                {
                    return null;
                }
                catch (SerializationException)
                {
                    return null;
                }
                catch (MemberAccessException)
                {
                    return null;
                }
            }
        }
    }

    /// <summary>For System.Reflection.MemberInfoSerializationHolder: a member that is gone reads as null.</summary>
    public class MemberInfoSerializationHolderSurrogate : SerializationHolderSurrogate
    {
    }

    /// <summary>For System.DelegateSerializationHolder: a delegate whose method is gone reads as null.</summary>
    public class DelegateSerializationHolderSurrogate : SerializationHolderSurrogate
    {
    }
}
