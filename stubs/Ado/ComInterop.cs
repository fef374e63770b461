// Stand-in for the .NET runtime's COM interop part, which Mono lacks for these objects: it hands a
// stand-in object across as a native pointer to the custom marshaler that a member's MarshalType names,
// and creates the event provider that an event interface's ComEventInterface names.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AdoStandIn
{
    public static class ComInterop
    {
        /// <summary>The custom marshaler named by the MarshalType of a method's or property's return value.</summary>
        public static ICustomMarshaler MarshalerFor(Type declaringType, string member)
        {
            PropertyInfo property = declaringType.GetProperty(member);
            MethodInfo method = property != null ? property.GetGetMethod() : declaringType.GetMethod(member);
            MarshalAsAttribute marshalAs = (MarshalAsAttribute)method.ReturnParameter.GetCustomAttributes(typeof(MarshalAsAttribute), false)[0];
            Type marshalerType = declaringType.Assembly.GetType(marshalAs.MarshalType, true);
            return (ICustomMarshaler)marshalerType.GetMethod("GetInstance").Invoke(null, new object[] { marshalAs.MarshalCookie });
        }

        /// <summary>Returns the stand-in object as the member's caller receives it from native code.</summary>
        public static T Return<T>(Type declaringType, string member, object native)
        {
            ICustomMarshaler marshaler = MarshalerFor(declaringType, member);
            IntPtr pNative = native == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(native);
            try
            {
                return (T)marshaler.MarshalNativeToManaged(pNative);
            }
            finally
            {
                if (pNative != IntPtr.Zero)
                    marshaler.CleanUpNativeData(pNative);
            }
        }

        /// <summary>Creates the event provider that the event interface's ComEventInterface names for the source.</summary>
        public static T EventProvider<T>(object source)
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (T)Activator.CreateInstance(attribute.EventProvider, new[] { source });
        }
    }
}
