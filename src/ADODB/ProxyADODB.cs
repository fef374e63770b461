using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ADODB
{	
			
	/// <summary>
	/// Custom Enumerator for parameters collection wrapper
	/// </summary>
	internal class ParameterEnumerator : IEnumerator
	{
		#region Private Members


		private InternalParameters m_parms = null;
		private IEnumerator m_list     = null;		
		#endregion

		#region Constructors

		/// <summary>
		/// initialize enumerator with the list and list holder
		/// </summary>
		/// <param name="list">list of the original collection</param>
		/// <param name="parms">parent object</param>
		public ParameterEnumerator(IEnumerator list,InternalParameters parms)
		{
			m_list  = list;
			m_parms = parms;
		}
		#endregion

		#region IEnumerator Members
		/// <summary>
		/// Move to next item fn
		/// </summary>
		/// <returns>no more items</returns>
		public bool MoveNext()
		{
			// Position and end-of-list come entirely from the wrapped enumerator; this class keeps
			// no state of its own.
			return m_list.MoveNext();
		}
		/// <summary>
		/// reset pointer
		/// </summary>
		public void Reset()
		{
			m_list.Reset();
		}

		/// <summary>
		/// Get current item
		/// </summary>
		/// <returns>item</returns>
		public object Current
		{
			get
			{
				// A new wrapper is built on every read of Current, so two reads at the same
				// position give distinct objects. The cast throws InvalidCastException if the
				// inner enumerator yields anything but a Parameter.
				InternalParameter ival = new InternalParameter((Parameter)m_list.Current);
				// Ties the item to the collection wrapper that produced it; the constructor does
				// not set this link.
				ival.m_parms=m_parms;
				return ival;
			}//get
		}//get Current

		#endregion
	}


	/// <summary>
	/// custom marshaler to convert properties to internal version
	/// </summary>
	internal class PropertiesToInternalPropertiesMarshaler : ICustomMarshaler
	{
        public PropertiesToInternalPropertiesMarshaler()
        {
        }
		/// <summary>
		/// Created lazily by GetInstance and then reused for every later call.
		/// </summary>
		private static PropertiesToInternalPropertiesMarshaler m_me = null;
		#region ICustomMarshaler Members

        /// <summary>
        /// convert perperies to internal properties
        /// </summary>
        /// <param name="pNativeData">pointer to the properties</param>
        /// <returns>new properties</returns>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            // A null interface pointer is rejected rather than mapped to a null wrapper, so a null
            // native argument reaching this marshaler always throws.
            if (pNativeData == IntPtr.Zero)
                throw new ArgumentNullException(GetType().FullName + " .MarshalNativeToManaged(IntPtr pNativeData)");

            // GetObjectForIUnknown yields a runtime callable wrapper; the cast throws
            // InvalidCastException if that object does not expose Properties.
            return new InternalProperties((Properties)Marshal.GetObjectForIUnknown(pNativeData));
        }//MarshalNativeToManaged

        /// <summary>
        /// return instance
        /// </summary>
        /// <param name="ManagedObj">properties</param>
        /// <returns>InternalProperties</returns>
        public IntPtr MarshalManagedToNative(object ManagedObj)
        {
            if (ManagedObj == null)
                throw new ArgumentNullException(GetType().FullName + " .MarshalManagedToNative(IntPtr pNativeData)");

            // Hands back the wrapped native collection, not the wrapper itself; any managed object
            // other than InternalProperties throws InvalidCastException here.
            return ((InternalProperties)ManagedObj).GetProperties();
        }//MarshalManagedToNative

		/// <summary>
		/// release memory
		/// </summary>
		/// <param name="pNativeData"></param>
		public void CleanUpNativeData(IntPtr pNativeData)
		{
			// Balances the reference that GetIUnknownForObject added in MarshalManagedToNative, so
			// each pointer handed out is released exactly once.
			Marshal.Release(pNativeData);
		}

		/// <summary>
		/// reserved
		/// </summary>
		/// <param name="o"></param>
		public void CleanUpManagedData(object o)
		{
		}

		/// <summary>
		/// return size
		/// </summary>
		/// <returns>INTPtr size</returns>
		public int GetNativeDataSize()
		{
			// -1 marks the marshaled data as a reference (an interface pointer) rather than a
			// value type of fixed size.
			return -1;
		}

		#endregion

		/// <summary>
		/// singleton instance per domain
		/// </summary>
		/// <param name="cookie">marshaler name</param>
		/// <returns>instance</returns>
		public static ICustomMarshaler GetInstance(string cookie)
		{
			// The cookie is ignored, so every marshaler declaration shares this one instance.
			if(m_me==null)
				m_me = new PropertiesToInternalPropertiesMarshaler();
			return m_me; 
		}

	}

	/// <summary>
	/// intetrnal properties wrapper - this class is visible to interop
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class InternalProperties: Properties, _Collection
	{
		#region Private Fields
		/// <summary>
		/// The constructor does not check for null, so a null collection surfaces only when a
		/// member is first used.
		/// </summary>
		private Properties m_props = null;
		#endregion

		#region Constructor
		/// <summary>
		/// intialize wrapper with  properties
		/// </summary>
		/// <param name="fields">properties</param>
		internal InternalProperties(Properties fields)
		{
			m_props = fields;
		}
		#endregion
		#region IntPtr GetProperties

		/// <summary>
		/// return com visible interface
		/// </summary>
		/// <returns>IntPtr</returns>
		internal IntPtr GetProperties()
		{
			// The returned pointer carries an added reference that the caller must release once.
			return Marshal.GetIUnknownForObject(m_props);
		}
		#endregion

		#region Properties Collection Members

		/// <summary>
		/// property collection members
		/// </summary>
		public int Count
		{
			get
			{
				return m_props.Count;
			}//get
		}//get

		/// <summary>
		/// collection enumerator
		/// </summary>
		/// <returns>enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			// Items reached by enumeration are wrapped and linked back to this collection, the
			// same way indexer results are.
			return new PropertyEnumerator(m_props.GetEnumerator() , this);
		}//GetEnumerator

		/// <summary>
		/// update invalid properties
		/// </summary>
		public void Refresh()
		{
			m_props.Refresh();
		}//Refresh


		/// <summary>
		/// return propertyc
		/// </summary>
		new public Property this[object index]
		{
			get
			{
				// The index is passed through unchanged, so it accepts whatever the native
				// collection accepts. Each access builds a fresh wrapper.
				InternalProperty prop = new InternalProperty(m_props[index]);
				prop.m_props=this;
				return prop;
			}//get
		}//get Property

		#endregion
	}//InternalProperties

	/// <summary>
	/// property wrapper - internal wrapper visible to interop
	/// </summary>	
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Value")]
	[ComVisible(true)]
	public class InternalProperty: Property
	{
		#region Private Fields
		/// <summary>
		/// Set by the indexer or the enumerator after construction; stays null for a wrapper built
		/// any other way.
		/// </summary>
		internal InternalProperties m_props;
		internal Property m_prop = null;
		#endregion
		#region Constructor
		/// <summary>
		/// initialize property wrapper
		/// </summary>
		/// <param name="field">field</param>
		internal InternalProperty(Property field)
		{
			m_prop =  field; 
		}//InternalProperty
		#endregion

		#region Field Members

		/// <summary>
		/// Field properties memebrs
		/// </summary>
		public int Attributes
		{
			get
			{
				return m_prop.Attributes;
			} 
			set
			{
				m_prop.Attributes=value;
			} 
		}//Attributes

		/// <summary>
		/// Field name
		/// </summary>
		public string Name
		{
			get
			{
				return m_prop.Name;
			}//get
		}//get Name

		/// <summary>
		/// field type
		/// </summary>
		public DataTypeEnum Type
		{
			get
			{
				return m_prop.Type;
			}//get
		}

		/// <summary>
		/// field value
		/// </summary>
		public object Value
		{
			get
			{
				// Reads and writes go straight to the native property; the wrapper caches nothing.
				return m_prop.Value;
			} 	
			set
			{
				m_prop.Value=value;
			} 
		}//get Value

		#endregion
	}//InternalProperty

	/// <summary>
	/// properties enumerator wrapper
	/// </summary>
	internal class PropertyEnumerator : IEnumerator
	{
		#region Private Fields
		
		private InternalProperties m_props = null;
		private IEnumerator m_list     = null;		
		#endregion

		#region Constructor
		/// <summary>
		/// intialize enumerator
		/// </summary>
		/// <param name="list">properties wrapper list</param>
		/// <param name="props">wrapper</param>
		public PropertyEnumerator(IEnumerator list,InternalProperties props)
		{
			m_list  = list;
			m_props = props;
		}//PropertyEnumerator
		#endregion

		#region IEnumerator Members
		/// <summary>
		/// Move enumerator pointer memeber
		/// </summary>
		/// <returns>true - false</returns>
		public bool MoveNext()
		{
			return m_list.MoveNext();
		}//MoveNext
		/// <summary>
		/// reset pointer
		/// </summary>
		public void Reset()
		{
			m_list.Reset();
		}//Reset

		/// <summary>
		/// return current property
		/// </summary>
		/// <returns>Property</returns>
		public object Current
		{
			get
			{
				InternalProperty prop = new InternalProperty((Property)m_list.Current);
				prop.m_props=m_props;
				return prop;
			}//get
		}//get Current

		#endregion
	}//PropertyEnumerator


		/// <summary>
	/// custom marshaler to convert Errors to internal version
	/// </summary>
	internal class ErrorsToInternalErrorsMarshaler : ICustomMarshaler
	{
        public ErrorsToInternalErrorsMarshaler()
        {
        }
		private static ErrorsToInternalErrorsMarshaler m_me = null;
		#region ICustomMarshaler Members

        /// <summary>
        /// convert Errors to internal Errors
        /// </summary>
        /// <param name="pNativeData">pointer to the Errors</param>
        /// <returns>new Errors</returns>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                throw new ArgumentNullException(GetType().FullName + " .MarshalNativeToManaged(IntPtr pNativeData)");

            // Same contract as the properties marshaler: a null pointer throws, and a non-Errors
            // object fails the cast.
            return new InternalErrors((Errors)Marshal.GetObjectForIUnknown(pNativeData));
        }//MarshalNativeToManaged

        /// <summary>
        /// return instance
        /// </summary>
        /// <param name="ManagedObj">Errors</param>
        /// <returns>InternalErrors</returns>
        public IntPtr MarshalManagedToNative(object ManagedObj)
        {
            if (ManagedObj == null)
                throw new ArgumentNullException(GetType().FullName + " .MarshalManagedToNative(IntPtr pNativeData)");

            // Returns the native Errors collection; passing any other managed type throws
            // InvalidCastException.
            return ((InternalErrors)ManagedObj).GetErrors();
        }//MarshalManagedToNative

		/// <summary>
		/// release memory
		/// </summary>
		/// <param name="pNativeData"></param>
		public void CleanUpNativeData(IntPtr pNativeData)
		{
			// Releases the reference added by GetIUnknownForObject in GetErrors.
			Marshal.Release(pNativeData);
		}

		/// <summary>
		/// reserved
		/// </summary>
		/// <param name="o"></param>
		public void CleanUpManagedData(object o)
		{
		}

		/// <summary>
		/// return size
		/// </summary>
		/// <returns>INTPtr size</returns>
		public int GetNativeDataSize()
		{
			return -1;
		}

		#endregion

		/// <summary>
		/// singleton instance per domain
		/// </summary>
		/// <param name="cookie">marshaler name</param>
		/// <returns>instance</returns>
		public static ICustomMarshaler GetInstance(string cookie)
		{
			// The cookie is ignored; one shared instance serves all callers.
			if(m_me==null)
				m_me = new ErrorsToInternalErrorsMarshaler();
			return m_me; 
		}

	}

	/// <summary>
	/// intetrnal Errors wrapper - this class is visible to interop
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class InternalErrors: Errors, _Collection
	{
		#region Private Fields
		private Errors m_Errors = null;
		#endregion

		#region Constructor
		/// <summary>
		/// intialize wrapper with  Errors
		/// </summary>
		/// <param name="errors">Errors</param>
		internal InternalErrors(Errors errors)
		{
			m_Errors = errors;
		}
		#endregion
		#region IntPtr GetErrors

		/// <summary>
		/// return com visible interface
		/// </summary>
		/// <returns>IntPtr</returns>
		internal IntPtr GetErrors()
		{
			// The caller owns the added reference on the returned pointer.
			return Marshal.GetIUnknownForObject(m_Errors);
		}
		#endregion

		#region Errors Collection Members

		/// <summary>
		/// error collection members
		/// </summary>
		public int Count
		{
			get
			{
				return m_Errors.Count;
			}//get
		}//get

		/// <summary>
		/// collection enumerator
		/// </summary>
		/// <returns>enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			return new ErrorEnumerator(m_Errors.GetEnumerator() , this);
		}//GetEnumerator
	

		/// <summary>
		/// return error
		/// </summary>
		new public Error this[object index]
		{
			get
			{
				// Each access returns a new InternalError linked back to this wrapper.
				InternalError err = new InternalError(m_Errors[index]);
				err.m_Errors=this;
				return err;
			}//get
		}//get Errors

		/// <summary>
		/// Remove all Errors
		/// </summary>
		public void Clear()
		{
			m_Errors.Clear();
		}

		/// <summary>
		/// update Errors
		/// </summary>
		public void Refresh()
		{
			m_Errors.Refresh();
		}

		#endregion
	}

	/// <summary>
	/// Error wrapper - internal wrapper visible to interop
	/// </summary>	
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Description")]
	[ComVisible(true)]
	public class InternalError: Error
	{
		#region Private Fields
		/// <summary>
		/// Assigned by the indexer or the enumerator, never by the constructor.
		/// </summary>
		internal InternalErrors m_Errors;
		internal Error m_Error = null;
		#endregion
		#region Constructor
		/// <summary>
		/// initialize Error wrapper
		/// </summary>
		/// <param name="error">error</param>
		internal InternalError(Error error)
		{
			m_Error =  error; 
		}//InternalError
		#endregion

		#region Error Members

		/// <summary>
		/// Error Description
		/// </summary>
		public string Description
		{
			get
			{
				// Every member here only reads from the wrapped native error; nothing is copied
				// when the wrapper is built.
				return m_Error.Description;
			} 
		}//Description

		/// <summary>
		/// Native error
		/// </summary>
		public int NativeError
		{
			get
			{
				return m_Error.NativeError;
			} 
		}//NativeError

		/// <summary>
		/// State
		/// </summary>
		public string SQLState
		{
			get
			{
				return m_Error.SQLState;
			} 	
		}//SQLState


		/// <summary>
		/// Source
		/// </summary>
		public string Source
		{
			get
			{
				return m_Error.Source;
			} 	
		}//Source
		/// <summary>
		/// Number
		/// </summary>
		public int Number
		{
			get
			{
				return m_Error.Number;
			} 	
		}//Number
		/// <summary>
		/// HelpFile
		/// </summary>
		public string HelpFile
		{
			get
			{
				return m_Error.HelpFile;
			} 	
		}//HelpFile

		/// <summary>
		/// HelpContext
		/// </summary>
		public int HelpContext
		{
			get
			{
				return m_Error.HelpContext;
			} 	
		}//HelpContext


		#endregion
	}//InternalError

	/// <summary>
	/// Errors enumerator wrapper
	/// </summary>
	internal class ErrorEnumerator : IEnumerator
	{
		#region Private Fields
		
		private InternalErrors m_Errors = null;
		private IEnumerator m_list     = null;		
		#endregion

		#region Constructor
		/// <summary>
		/// intialize enumerator
		/// </summary>
		/// <param name="list">Errors wrapper list</param>
		/// <param name="Errors">wrapper</param>
		public ErrorEnumerator(IEnumerator list,InternalErrors Errors)
		{
			m_list  = list;
			m_Errors = Errors;
		}//ErrorEnumerator
		#endregion

		#region IEnumerator Members
		/// <summary>
		/// Move enumerator pointer memeber
		/// </summary>
		/// <returns>true - false</returns>
		public bool MoveNext()
		{
			return m_list.MoveNext();
		}//MoveNext
		/// <summary>
		/// reset pointer
		/// </summary>
		public void Reset()
		{
			m_list.Reset();
		}//Reset

		/// <summary>
		/// return current Error
		/// </summary>
		/// <returns>Error</returns>
		public object Current
		{
			get
			{
				// A fresh wrapper per read of Current; a non-Error item throws
				// InvalidCastException on the cast.
				InternalError err = new InternalError((Error)m_list.Current);
				err.m_Errors=m_Errors;
				return err;
			}//get
		}//get Current

		#endregion
	}//ErrorEnumerator

	/// <summary>
	/// custom marshaler to convert parameters to internal version
	/// </summary>
	internal class ParametersToInternalParametersMarshaler : ICustomMarshaler
	{
		private static ParametersToInternalParametersMarshaler m_me = null;
		#region ICustomMarshaler Members

		/// <summary>
		/// convert parameters to internal parameters
		/// </summary>
		/// <param name="pNativeData">pointer to the parameters</param>
		/// <returns>new parameters</returns>
		public object MarshalNativeToManaged(IntPtr pNativeData)
		{
			if (pNativeData == IntPtr.Zero)
				throw new ArgumentNullException(GetType().FullName + " .MarshalNativeToManaged(IntPtr pNativeData)");
			return new InternalParameters((Parameters)Marshal.GetObjectForIUnknown(pNativeData));
		}//MarshalNativeToManaged

		/// <summary>
		/// return the native parameters
		/// </summary>
		/// <param name="ManagedObj">InternalParameters</param>
		/// <returns>pointer to the parameters</returns>
		public IntPtr MarshalManagedToNative(object ManagedObj)
		{
			if (ManagedObj == null)
				throw new ArgumentNullException(GetType().FullName + " .MarshalManagedToNative(IntPtr pNativeData)");
			return ((InternalParameters)ManagedObj).GetParameters();
		}//MarshalManagedToNative

		public void CleanUpNativeData(IntPtr pNativeData)
		{
			Marshal.Release(pNativeData);
		}

		public void CleanUpManagedData(object o)
		{
		}

		public int GetNativeDataSize()
		{
			return -1;
		}

		#endregion

		/// <summary>
		/// singleton instance per domain
		/// </summary>
		/// <param name="cookie">marshaler name</param>
		/// <returns>instance</returns>
		public static ICustomMarshaler GetInstance(string cookie)
		{
			if(m_me==null)
				m_me = new ParametersToInternalParametersMarshaler();
			return m_me;
		}
	}

	/// <summary>
	/// custom marshaler to convert a parameter to internal version
	/// </summary>
	internal class ParameterToInternalParameterMarshaler : ICustomMarshaler
	{
		private static ParameterToInternalParameterMarshaler m_me = null;
		#region ICustomMarshaler Members

		/// <summary>
		/// convert parameter to internal parameter
		/// </summary>
		/// <param name="pNativeData">pointer to the parameter</param>
		/// <returns>new parameter</returns>
		public object MarshalNativeToManaged(IntPtr pNativeData)
		{
			if (pNativeData == IntPtr.Zero)
				throw new ArgumentNullException(GetType().FullName + " .MarshalNativeToManaged(IntPtr pNativeData)");
			return new InternalParameter((Parameter)Marshal.GetObjectForIUnknown(pNativeData));
		}//MarshalNativeToManaged

		/// <summary>
		/// return the native parameter
		/// </summary>
		/// <param name="ManagedObj">InternalParameter</param>
		/// <returns>pointer to the parameter</returns>
		public IntPtr MarshalManagedToNative(object ManagedObj)
		{
			if (ManagedObj == null)
				throw new ArgumentNullException(GetType().FullName + " .MarshalManagedToNative(IntPtr pNativeData)");
			return ((InternalParameter)ManagedObj).GetParameter();
		}//MarshalManagedToNative

		public void CleanUpNativeData(IntPtr pNativeData)
		{
			Marshal.Release(pNativeData);
		}

		public void CleanUpManagedData(object o)
		{
		}

		public int GetNativeDataSize()
		{
			return -1;
		}

		#endregion

		/// <summary>
		/// singleton instance per domain
		/// </summary>
		/// <param name="cookie">marshaler name</param>
		/// <returns>instance</returns>
		public static ICustomMarshaler GetInstance(string cookie)
		{
			if(m_me==null)
				m_me = new ParameterToInternalParameterMarshaler();
			return m_me;
		}
	}

	/// <summary>
	/// internal parameters wrapper - this class is visible to interop
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class InternalParameters: Parameters, _Collection
	{
		private Parameters m_parms = null;

		internal InternalParameters(Parameters parms)
		{
			m_parms = parms;
		}

		/// <summary>
		/// return com visible interface
		/// </summary>
		/// <returns>IntPtr</returns>
		internal IntPtr GetParameters()
		{
			return Marshal.GetIUnknownForObject(m_parms);
		}

		#region Parameters Collection Members

		public int Count
		{
			get
			{
				return m_parms.Count;
			}//get
		}//get

		/// <summary>
		/// collection enumerator
		/// </summary>
		/// <returns>enumerator</returns>
		public IEnumerator GetEnumerator()
		{
			return new ParameterEnumerator(m_parms.GetEnumerator() , this);
		}//GetEnumerator

		public void Refresh()
		{
			m_parms.Refresh();
		}//Refresh

		public void Append(object Object)
		{
			m_parms.Append(Object);
		}//Append

		public void Delete(object Index)
		{
			m_parms.Delete(Index);
		}//Delete

		/// <summary>
		/// return parameter
		/// </summary>
		public Parameter this[object index]
		{
			get
			{
				InternalParameter parm = new InternalParameter(m_parms[index]);
				parm.m_parms=this;
				return parm;
			}//get
		}//get Parameter

		#endregion
	}//InternalParameters

	/// <summary>
	/// parameter wrapper - internal wrapper visible to interop
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class InternalParameter: Parameter
	{
		/// <summary>
		/// Set by the indexer or the enumerator after construction.
		/// </summary>
		internal InternalParameters m_parms;
		internal Parameter m_parm = null;

		internal InternalParameter(Parameter parm)
		{
			m_parm = parm;
		}//InternalParameter

		/// <summary>
		/// return com visible interface
		/// </summary>
		/// <returns>IntPtr</returns>
		internal IntPtr GetParameter()
		{
			return Marshal.GetIUnknownForObject(m_parm);
		}

		#region Parameter Members

		public Properties Properties
		{
			get
			{
				return m_parm.Properties;
			}//get
		}//get Properties

		public void AppendChunk(object Val)
		{
			m_parm.AppendChunk(Val);
		}//AppendChunk

		#endregion
	}//InternalParameter

}//namespace ADODB
