// Stand-in for the VCL bridge (Vcl, Vcl.Native): outside code that can't be had here.
// Access stands in for the native VCL runtime, a renderer: nothing is drawn, it only keeps a table
// of native objects by handle, each with its class name and named property values.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vcl
{
	public class VCLCopmonentConverter : ComponentConverter
	{
		public VCLCopmonentConverter( Type type ) : base( type ) {}
	}

	// A value held until a native object can take it; an unset one reads as the default.
	public struct VclTmpStorage<T>
	{
		T m_Value;
		bool m_Assigned;

		public void Set( T value ) { m_Value = value; m_Assigned = true; }
		public T Get() { return m_Value; }
		public bool IsAssigned() { return m_Assigned; }
	}
}

namespace Vcl.Native
{
	public static class Access
	{
		static readonly HashSet<string> s_Classes = new HashSet<string>();
		static readonly Dictionary<nint, Dictionary<string, object>> s_Objects = new Dictionary<nint, Dictionary<string, object>>();
		static nint s_LastHandle;

		public static void VCL_RegisterClass( string className ) { lock( s_Objects ) s_Classes.Add( className ); }

		public static nint VCL_CreateObject( string className )
		{
			lock( s_Objects )
			{
				if( !s_Classes.Contains( className ))
					throw new InvalidOperationException( "Native class not registered: " + className );

				s_Objects[ ++s_LastHandle ] = new Dictionary<string, object> { { "ClassName", className } };
				return s_LastHandle;
			}
		}

		public static void VCL_FreeObject( nint handle ) { lock( s_Objects ) s_Objects.Remove( handle ); }

		static T Get<T>( nint handle, string name )
		{
			lock( s_Objects )
				return s_Objects.TryGetValue( handle, out var properties ) && properties.TryGetValue( name, out var value ) ? (T)value : default;
		}

		static void Set( nint handle, string name, object value ) { lock( s_Objects ) s_Objects[ handle ][ name ] = value; }

		public static string VCL_GetStringProperty( nint handle, string name ) { return Get<string>( handle, name ) ?? ""; }
		public static double VCL_GetDoubleProperty( nint handle, string name ) { return Get<double>( handle, name ); }
		public static int VCL_GetIntegerProperty( nint handle, string name ) { return Get<int>( handle, name ); }
		public static void VCL_SetStringProperty( nint handle, string name, string value ) { Set( handle, name, value ); }
		public static void VCL_SetDoubleProperty( nint handle, string name, double value ) { Set( handle, name, value ); }
		public static void VCL_SetIntegerProperty( nint handle, string name, int value ) { Set( handle, name, value ); }
	}
}
